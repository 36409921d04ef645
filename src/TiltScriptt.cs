using UnityEngine;

public class TiltScriptt : MonoBehaviour {

	public float speed=100.0f;
	public float AmbientSpeed=100.0f;
	public float RotationSpeed=200.0f;

	
	// Update is called once per frame
	void Update () {
		// Tilt slides the object in its local space; z is negated so tilting forward moves it
		// ahead.
		transform.Translate(Input.acceleration.x*(Time.deltaTime*RotationSpeed),0,-Input.acceleration.z*(Time.deltaTime*RotationSpeed));
		Quaternion _qRotation=Quaternion.identity;
		float HRotationspeed=1.0f;
		float VRotationspeed=1.0f;
		float LRotationspeed=1.0f;

		HRotationspeed=Input.GetAxis("Fire2") * (Time.deltaTime*RotationSpeed);
		VRotationspeed=Input.GetAxis("Fire1") * (Time.deltaTime*RotationSpeed);
			LRotationspeed=Input.GetAxis("Jump") * (Time.deltaTime*RotationSpeed);

		// Fire1 pitches, Jump yaws and Fire2 rolls, each by a small per-frame step added to the
		// current rotation.
		_qRotation.eulerAngles=new Vector3(-VRotationspeed,LRotationspeed, -HRotationspeed);
		//Turns our _qRotation's euler angles(Rotation angles around 3 axes) into a rotation and applies it on top of our gameObject's current rotation.
		GetComponent<Rigidbody>().rotation*=_qRotation;
		//Rotate the forward direction by GetComponent<Rigidbody>().rotation so it points where our gameObject is facing.
		Vector3 _currentForward=Vector3.forward;
		_currentForward=GetComponent<Rigidbody>().rotation* _currentForward;	
	
				GetComponent<Rigidbody>().velocity = _currentForward * AmbientSpeed; 



	}
}
