/*
 * Fires while the button is held: OnPress records the press state, and every frame Update either
 * shoots through the player's GunHanddle and spins the minigun, or tells the minigun to stop.
 */
using UnityEngine;

public class MachineGunFire : MonoBehaviour {

    

    private bool isFireButtonPressed;
    private GameObject lvlHandler;
    private GameObject player;
    private GunHanddle gunHandleObj;
    private GameObject myGun;
    private MiniGunInteraction miniObj;


    // Use this for initialization
	void Start () {


        isFireButtonPressed = false;
        // The scene must contain an object named "LevelHandler" with a LevelHandler component, or
        // Start fails.
        lvlHandler = GameObject.Find("LevelHandler");
        player = lvlHandler.GetComponent<LevelHandler>().myPlayer;
        gunHandleObj = player.GetComponent<GunHanddle>();

        myGun = lvlHandler.GetComponent<LevelHandler>().myGun1;
        miniObj = myGun.GetComponent<MiniGunInteraction>();



    }

    // Update is called once per frame
    void Update() {

        if (isFireButtonPressed)
        {
            gunHandleObj.Shoot();
            miniObj.machineGunRotationTrue();
        }
        else
        {

            // This is called on every frame while the button is not held, not just once on
            // release.
            miniObj.machineGunRotationFalse();
        }
    }

    void OnPress(bool isPressed)
    {
        isFireButtonPressed = isPressed;
    }


  
}
