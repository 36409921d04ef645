/*
 * Subtracts 40 health per bullet hit, whatever the bullet's damage, and swaps in destructiveModel
 * once health reaches zero.
 */
using UnityEngine;

public class LCVP_HitBody : AS_BulletHiter
{
	public int healthValue;
	public GameObject destructiveModel;

	void Start(){
	
	
	
	
	}

	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	
	{
		healthValue = healthValue - 40;
		if(healthValue <= 0)
		{
			// Destroy takes effect at the end of the frame, so the transform can still be read for
			// the spawn below.
			Destroy(gameObject);
			Instantiate(destructiveModel, transform.position, transform.rotation);

		}
		
		
		
		AddAudio(hit.point);

		
		base.OnHit(hit, bullet);

	}
}
