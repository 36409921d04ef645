/*
 * Passes bullet damage and a push along the bullet's direction to Status_Enemy, if present, then
 * plays hit audio.
 */
using UnityEngine;

public class Hit_bodyEnemy : AS_BulletHiter
{
	
	

	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	
	{
		if (GetComponent<Status_Enemy>())
		{
			GetComponent<Status_Enemy>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range(0, 2));
		}
		
			
			AddAudio(hit.point);

		
		base.OnHit(hit, bullet);

	}
}
