using UnityEngine;

public class SoundPlayerScript : MonoBehaviour
{
}
