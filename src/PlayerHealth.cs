using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
	// 1 is full health.
	public float healthValue = 1.0f;

	public void DecreasePlayerHealth(float amount)
	{
		healthValue -= amount;
		// The player is hurt, so the main camera shakes.
		Camera.main.GetComponent<CameraShakee>().enabled = true;
	}
}
