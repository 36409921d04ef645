using UnityEngine;

public class LevelHandler : MonoBehaviour
{
	public GameObject myPlayer;
	public GameObject myGun1;
	public GameObject btnRocketLauncher;
	public GameObject fpsMain;
	public GameObject gunView;
}
