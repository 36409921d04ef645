using UnityEngine;

public class FireButtonScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// NGUI sends OnClick when this object is clicked.
    /// </summary>
    void OnClick()
    {
        if (gameObject.name == "btnFire")
        {
        }

    }
}
