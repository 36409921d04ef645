// Stand-in for Unity's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields(pair.Key, pair.Value, map);
			return copy;
		}

		static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (var component in original.components)
				if (!(component is Transform))
					map[component] = copy.AddComponent(component.GetType());
			foreach (var child in original.transform.children)
				Clone(child.gameObject, copy.transform, map);
			return copy;
		}

		// Copies what Unity serializes (public and [SerializeField] fields), pointing references at the copies.
		static void CopyFields(Object original, Object copy, Dictionary<Object, Object> map)
		{
			for (var type = original.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)))
						continue;
					object value = field.GetValue(original);
					if (value is Object[] array)
					{
						array = (Object[])array.Clone();
						for (int i = 0; i < array.Length; i++)
							if (array[i] != null && map.TryGetValue(array[i], out var mapped))
								array[i] = mapped;
						value = array;
					}
					else if (value is Object obj && map.TryGetValue(obj, out var mapped))
						value = mapped;
					field.SetValue(copy, value);
				}
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.destroys.Add((obj, Time.time + t));
		}

		internal virtual void Kill()
		{
			destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool prefab;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		internal bool inScene => !destroyed && !transform.root.gameObject.prefab;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddComponent(System.Type type)
		{
			var component = (Component)System.Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return default;
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			if (inScene && activeInHierarchy)
				Activated();
		}

		void Activated()
		{
			if (!active)
				return;
			foreach (var component in components.ToArray())
				if (component is Behaviour behaviour && behaviour.enabled && behaviour.started)
					Engine.Send(behaviour, "OnEnable");
			foreach (var child in transform.children.ToArray())
				child.gameObject.Activated();
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!inScene || !activeInHierarchy)
				return;
			foreach (var component in components.ToArray())
				if (component is Behaviour behaviour && behaviour.enabled)
					Engine.Send(behaviour, methodName, value);
		}

		public static GameObject Find(string name) => Engine.Live().Find(o => o.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().FindAll(o => o.tag == tag).ToArray();

		internal override void Kill()
		{
			base.Kill();
			foreach (var component in components)
				component.destroyed = true;
			foreach (var child in transform.children)
				child.gameObject.Kill();
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual void Step(float dt) { }

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		[SerializeField]
		bool isEnabled = true;
		internal bool started;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				bool wasEnabled = isEnabled;
				isEnabled = value;
				if (value && !wasEnabled && started && gameObject.inScene && gameObject.activeInHierarchy)
					Engine.Send(this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public bool IsInvoking(string methodName) => Engine.invokes.Exists(i => i.target == this && i.method == methodName);

		public void CancelInvoke(string methodName = null) => Engine.invokes.RemoveAll(i => i.target == this && (methodName == null || i.method == methodName));

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, routine = routine });

		public static void print(object message) => System.Console.WriteLine(message);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation *= Quaternion.Euler(xAngle, yAngle, zAngle);

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public Vector3 TransformPoint(Vector3 point) => position + rotation * point;
	}
}
