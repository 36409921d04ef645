using UnityEngine;

public class MoveingEne : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The enemy moves 10 units per second along its own forward axis, at any frame rate.
        transform.Translate(Vector3.forward * 10 * Time.deltaTime);
	}

}
