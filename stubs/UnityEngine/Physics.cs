// Stand-in for Unity's physics: rigidbodies move by their velocity and rays hit box colliders; there is no
// physics engine, so collisions are delivered by the host as OnCollisionEnter messages.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;

		internal override void Step(float dt) => transform.position += velocity * dt;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = new Vector3(1f, 1f, 1f);
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;

		public Transform transform => gameObject.transform;
	}

	public static class Physics
	{
		public static void IgnoreCollision(Collider collider1, Collider collider2) { }

		// The nearest enabled box collider (axis-aligned at its object) that the ray enters.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			direction = direction * (1f / Vector3.Distance(direction, default));
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (var obj in Engine.Live())
				foreach (var component in obj.components)
				{
					if (!(component is BoxCollider collider) || !collider.enabled)
						continue;
					Vector3 c = obj.transform.position + collider.center;
					float[] centre = { c.x, c.y, c.z }, half = { collider.size.x / 2f, collider.size.y / 2f, collider.size.z / 2f };
					float enter = 0f, exit = maxDistance;
					for (int i = 0; i < 3; i++)
					{
						float t1 = (centre[i] - half[i] - o[i]) / d[i], t2 = (centre[i] + half[i] - o[i]) / d[i];
						enter = MathF.Max(enter, MathF.Min(t1, t2));
						exit = MathF.Min(exit, MathF.Max(t1, t2));
					}
					bool outside = Math.Abs(o[0] - centre[0]) > half[0] || Math.Abs(o[1] - centre[1]) > half[1] || Math.Abs(o[2] - centre[2]) > half[2];
					if (outside && enter <= exit)
					{
						maxDistance = enter;
						hitInfo.point = origin + direction * enter;
						hitInfo.collider = collider;
					}
				}
			return hitInfo.collider != null;
		}
	}
}
