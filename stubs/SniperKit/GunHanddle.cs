// Replacement for the shooting kit's gun handler: Shoot() fires one copy of its bullet prefab from where
// the player is, facing where the player faces.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public GameObject Bullet;

	public void Shoot()
	{
		Instantiate(Bullet, transform.position, transform.rotation);
	}
}
