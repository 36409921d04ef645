using UnityEngine;

public class MoveRandomlyy : MonoBehaviour {

	// Use this for initialization
	void Start () {


	InvokeRepeating ("MoveChange", 10.0f, 12.0f);

	}
	
	// Update is called once per frame
	public float moveSpeed = 0.0f;

	void Update () {

		transform.position += transform.forward * moveSpeed * Time.deltaTime;
	}

	void MoveChange(){

		// From 10 s onward the sign flips every 12 s, so the object moves back and forth along
		// forward. A speed of zero stays still.
		moveSpeed = -moveSpeed;

	}



}
