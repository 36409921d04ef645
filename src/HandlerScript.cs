using UnityEngine;

public class HandlerScript : MonoBehaviour {

    /// <summary>
    /// Public so it can be set in the Inspector.
    /// </summary>
    public GameObject fpsObj;

	// Use this for initialization
	void Start () {

       
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
