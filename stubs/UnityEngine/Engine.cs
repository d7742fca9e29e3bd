// Stand-in for the Unity engine, not Unity's code: the frame loop that calls the scripts, the scene
// list, Instantiate and Destroy, and the calls a host (example/, the tests) makes in the engine's place.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static List<(GameObject target, float due)> destroys = new List<(GameObject, float)>();
		internal static int pendingLevel = -1;

		public static IEnumerable<GameObject> Live => objects.Where(g => g.live).ToList();

		// A GameObject kept out of the scene, for Instantiate to copy; it never runs.
		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		// PlayerPrefs are loaded from this file and written back to it at each SetInt.
		public static void PrefsFile(string path)
		{
			PlayerPrefs.path = path;
			if (File.Exists(path))
				foreach (var line in File.ReadAllLines(path).Where(l => l.Contains('=')))
					PlayerPrefs.values[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
		}

		public static void Press(object keyOrButton) => Input.next.Add(keyOrButton);
		public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

		// A new run: nothing of the last one is left but PlayerPrefs, then scene `index` is loaded.
		public static void Start(int index)
		{
			objects.ForEach(g => g.dead = true);
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
			Input.next.Clear();
			Input.down.Clear();
			Input.axes.Clear();
			Time.timeScale = 1;
			Time.time = 0;
			quit = false;
			Load(index);
		}

		public static void Run(float seconds)
		{
			for (int frame = 0; frame < Math.Max(1, (int)Math.Round(seconds / FrameTime)) && !quit; frame++)
				Frame();
		}

		public static void Frame()
		{
			Input.down = Input.next;
			Input.next = new HashSet<object>();
			StartScripts();
			if (Time.timeScale > 0)
			{
				Time.deltaTime = FrameTime;
				Send("FixedUpdate");
			}
			Time.deltaTime = FrameTime * Time.timeScale;
			Send("Update");
			Time.time += Time.deltaTime;

			while (invokes.Count > 0 && invokes.Min(i => i.due) <= Time.time)
			{
				var next = invokes.OrderBy(i => i.due).First();
				invokes.Remove(next);
				if (!next.target.gameObject.dead)
					Call(next.target, next.method);
			}
			foreach (var due in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(due);
				due.target.transform.parent = null;
				Kill(due.target);
			}
			if (pendingLevel >= 0)
				Load(pendingLevel);
			objects.RemoveAll(g => g.dead);
		}

		static void Load(int index)
		{
			pendingLevel = -1;
			foreach (var root in objects.Where(g => g.transform.parent is null && !g.kept).ToList())
				Kill(root);
			invokes.RemoveAll(i => i.target.gameObject.dead);
			Application.loadedLevel = index;
			scenes[index].build();
			// As in Unity, a loaded scene's scripts start before any input reaches them.
			StartScripts();
		}

		static void StartScripts()
		{
			foreach (var script in Scripts())
				if (!script.started && script.gameObject.live)
				{
					script.started = true;
					Call(script, "Start");
				}
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		static void Send(string message)
		{
			foreach (var script in Scripts())
				if (script.started && script.gameObject.live)
					Call(script, message);
		}

		// Messages are found by name, private ones too; as in Unity, a script's exception is logged
		// and the frame goes on.
		static void Call(MonoBehaviour script, string method)
		{
			try
			{
				script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(script.GetType().Name + "." + method + ": " + e.InnerException);
			}
		}

		// Awake for each script of an active object that has not had it yet.
		internal static void Wake(GameObject g)
		{
			if (!g.live)
				return;
			foreach (var script in g.components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList())
			{
				script.awoken = true;
				Call(script, "Awake");
			}
			foreach (var child in g.transform.children.ToList())
				Wake(child.gameObject);
		}

		internal static void Destroy(GameObject target, float delay) => destroys.Add((target, Time.time + delay));

		static void Kill(GameObject g)
		{
			g.dead = true;
			foreach (var child in g.transform.children)
				Kill(child.gameObject);
		}

		// Copies the hierarchy and its components' state; every reference that pointed into the
		// original's hierarchy points at the matching copy, others stay.
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var copy = Copy(original, map);
			foreach (var component in map.Values.OfType<Component>())
				Relink(component, map);
			foreach (var transform in map.Values.OfType<Transform>())
			{
				var parent = transform.parent;
				transform.parentTransform = null;
				if (map.ContainsValue(parent))
					transform.parent = parent;
			}
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Wake(copy);
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			map[original] = copy;
			copy.components.Clear();
			foreach (var component in original.components)
			{
				var clone = (Component)component.Copy();
				clone.Copied();
				map[component] = clone;
				copy.components.Add(clone);
			}
			copy.transform = (Transform)map[original.transform];
			foreach (var child in original.transform.children)
				Copy(child.gameObject, map);
			return copy;
		}

		static void Relink(object target, Dictionary<Object, Object> map)
		{
			for (var type = target.GetType(); type != typeof(Object); type = type.BaseType)
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = field.GetValue(target);
					if (value is Object o && map.TryGetValue(o, out var mapped))
						field.SetValue(target, mapped);
					else if (value is Object[] array)
					{
						var copy = (Object[])array.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy[i] is not null && map.TryGetValue(copy[i], out var element))
								copy[i] = element;
						field.SetValue(target, copy);
					}
				}
		}
	}
}
