// Replacement for the shooting kit's bullet: once fired it casts a ray along its forward, hands the hit
// to the AS_BulletHiter of the object it hits, and is gone.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public int Damage;
	public float HitForce;

	void Start()
	{
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, float.PositiveInfinity))
		{
			AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter>();
			if (hiter)
				hiter.OnHit(hit, this);
		}
		Destroy(gameObject);
	}
}
