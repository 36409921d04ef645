// Replacement for the shooting kit's hit receiver, which the game's hit scripts derive from: it puts its
// hit effect where the bullet struck and plays one of its hit sounds there.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	public GameObject HitFX;
	public AudioClip[] Sounds;

	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		if (HitFX)
			Instantiate(HitFX, hit.point, Quaternion.identity);
	}

	public void AddAudio(Vector3 point)
	{
		if (Sounds != null && Sounds.Length > 0)
			AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], point);
	}
}
