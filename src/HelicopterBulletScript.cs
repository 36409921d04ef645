using UnityEngine;

public class HelicopterBulletScript : MonoBehaviour {

    public GameObject missile;
    private GameObject launchPoint;

	// Use this for initialization
	void Start () {

        // The spawn point is looked up by name once; without it in the scene, every missile spawn
        // fails.
        launchPoint = GameObject.Find("bbbb");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {

        // Only a button named btnFire spawns a missile.
        if (gameObject.name == "btnFire")
        {
            GameObject missileInstance = Instantiate(missile, launchPoint.transform.position, launchPoint.transform.rotation); //Instantiates missile at the helicopter's position and rotation

            Physics.IgnoreCollision(missileInstance.GetComponent<Collider>(), GetComponent<Collider>()); //Ignore collision between the missile and this object



        }
    }
}
