// Stand-in for Unity's navigation, animation, effects, sound and camera components. They keep what was
// asked of them; nothing is drawn or heard, and an agent walks straight at its destination.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public float speed = 3.5f;
		bool stopped;

		public float remainingDistance => Vector3.Distance(transform.position, destination);

		public void Stop(bool stopUpdates) => stopped = true;

		public void Resume() => stopped = false;

		internal override void Step(float dt)
		{
			float distance = remainingDistance, step = speed * dt;
			if (!stopped && distance > 0f)
				transform.position += (destination - transform.position) * (step >= distance ? 1f : step / distance);
		}
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, bool> parameters = new System.Collections.Generic.Dictionary<string, bool>();

		public void SetTrigger(string name) => parameters[name] = true;

		public void SetBool(string name, bool value) => parameters[name] = value;

		public bool GetBool(string name) => parameters.TryGetValue(name, out bool value) && value;
	}

	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation) => playing = animation;

		public bool IsPlaying(string name) => playing == name;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture;

		public static Camera main
		{
			get
			{
				foreach (var obj in Engine.Live())
					if (obj.tag == "MainCamera" && obj.GetComponent<Camera>() is Camera camera && camera.enabled)
						return camera;
				return null;
			}
		}

		public void Render() { }
	}
}
