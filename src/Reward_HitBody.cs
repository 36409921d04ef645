/*
 * Makes a shot pickup act as collected. Start caches the player's PlayerHealth and the
 * MissileButton on FireButtonObject. A hit picks the reward from the root object's name, then
 * destroys the whole pickup and plays hit audio.
 */
using UnityEngine;

public class Reward_HitBody : AS_BulletHiter
{
	GameObject lvlHandler;
	GameObject player;
	public GameObject particalEffect;

	void Start(){

		lvlHandler = GameObject.Find("LevelHandler");
		rocketLauncherButton = lvlHandler.GetComponent<LevelHandler>().btnRocketLauncher;
		player = lvlHandler.GetComponent<LevelHandler>().myPlayer;

		playerHealthObj = player.GetComponent<PlayerHealth> ();

		fireButtonObject = GameObject.Find("FireButtonObject");
		missileObj = fireButtonObject.GetComponent<MissileButton>();
		
	}

	GameObject rocketLauncherButton;
	MissileButton missileObj;
	PlayerHealth playerHealthObj;
	GameObject fireButtonObject;
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	
	{
		print (this.transform.root.gameObject.name);

		string pickupName = this.transform.root.gameObject.name;

		// The names carry "(Clone)" because Instantiate appends it to copies. A name that matches
		// none of these grants nothing, but the pickup is still destroyed.
		if(pickupName == "ammo(Clone)")
		{
			missileObj.totalMissileLauncher += 10;

		}
		else if(pickupName == "ammo+health(Clone)")
		{
			// Health is set to 1.0 outright rather than added to.
			playerHealthObj.healthValue = 1.0f;

			missileObj.totalMissileLauncher += 5;

		}
		else if(pickupName == "health(Clone)")
		{
			playerHealthObj.healthValue = 1.0f;
		}

		Destroy(transform.root.gameObject);

		AddAudio(hit.point);

		
		base.OnHit(hit, bullet);

	}
}
