// Stand-in for the Unity engine, not Unity's code: objects, components and the scripts' messages,
// with only the members that the game's scripts, the start (example/) and the tests call.
// The rules it keeps are those of DESIGN.md, "The engine stand-in".
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("example")]

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal virtual bool destroyed => false;

		// As in Unity, a destroyed object compares equal to null.
		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!Alive(a) && !Alive(b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

		internal Object Copy() => (Object)MemberwiseClone();

		/// <summary>
		/// Only a GameObject can be cloned here; Unity also clones a component's object and returns
		/// the copied component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone((GameObject)original, position, rotation);
		/// <summary>
		/// Destroying a component fails the cast here, where Unity removes just that component.
		/// </summary>
		public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj, 0);
		public static void Destroy(Object obj, float t) => Engine.Destroy((GameObject)obj, t);
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true, prefab, kept, dead;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		internal override bool destroyed => dead;
		public bool activeSelf => active;
		internal bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		internal bool live => !dead && activeInHierarchy && !Root.prefab;
		internal GameObject Root => transform.parent is null ? this : transform.parent.gameObject.Root;

		public void SetActive(bool value)
		{
			active = value;
			Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return null;
		}

		public static GameObject Find(string name) => Engine.objects.Find(g => g.live && g.name == name);
		/// <summary>
		/// Any tag without a live match gives null here, even one Unity would reject as undefined
		/// with an exception.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.objects.Find(g => g.live && g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		internal override bool destroyed => gameObject.dead;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		// Called on a clone made by Instantiate, so that its state is copied and not shared.
		internal virtual void Copied() { }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		internal override void Copied() => awoken = started = false;
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
		public static void print(object message) => Debug.Log(message);
	}

	public sealed class Transform : Component
	{
		Vector3 world;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		/// <summary>
		/// Setting a parent's rotation leaves its children where they are, unlike Unity, which
		/// turns them with it.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		internal override void Copied() => children = new List<Transform>();

		// Moving a transform moves its children along.
		public Vector3 position
		{
			get => world;
			set
			{
				var delta = value - world;
				world = value;
				foreach (var child in children)
					child.position += delta;
			}
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
	}
}
