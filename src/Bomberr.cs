/*
 * Pushes its rigidbody forward along its own facing every frame after turning toward the main
 * camera at spawn. On a collision with anything whose root is not tagged "helicopter", it spawns
 * the bomb prefab at the first contact point and takes 0.05 off the player's health.
 */
using UnityEngine;

public class Bomberr : MonoBehaviour
{
	GameObject missileDestination;
	GameObject targetObj;
	public float MoveSpeed;
	public GameObject bomb;
	GameObject lvlHandler,player;
	PlayerHealth healthObj;
	
	
	
	void Start()
	{
		targetObj = GameObject.Find("Cube 1");
		transform.LookAt(Camera.main.transform.position);

		lvlHandler = GameObject.Find("LevelHandler");
		player = lvlHandler.GetComponent<LevelHandler>().myPlayer;

		healthObj = player.GetComponent<PlayerHealth>();

	}
	
	void Update()
	{
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		GetComponent<Rigidbody>().AddForce(forward * MoveSpeed);
	}
	
	void FixedUpdate ()
	{
		
	}

	void OnCollisionEnter(Collision other)
	{
		print ("OnCollisionEnter"+ other.transform.root.gameObject.tag);
		if(other.transform.root.gameObject.tag != "helicopter")
		{
			ContactPoint contact = other.contacts [0];
			Instantiate (bomb, contact.point, transform.rotation);
			healthObj.DecreasePlayerHealth(0.05f);
		}

		// This runs for every collision, including helicopter ones, so the object is always
		// removed one second after it first touches something.
		Destroy (gameObject, 1.0f);
	}
	
	void OnTriggerEnter(Collider col)
	{
		print ("OnTriggerEnter");
	}
}
