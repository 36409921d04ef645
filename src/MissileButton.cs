using UnityEngine;

public class MissileButton : MonoBehaviour
{
	public int totalMissileLauncher;
}
