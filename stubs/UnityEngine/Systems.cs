// Stand-in for the Unity engine, not Unity's code: time, input, saved settings, scene loading,
// box raycasts and the plain components the scripts use (no renderer, no sound, no animation).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static HashSet<object> down = new HashSet<object>(), next = new HashSet<object>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();
		internal static string path;

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (path != null)
				File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}

		/// <summary>
		/// Clears only memory: the file keeps the old values until the next SetInt rewrites it.
		/// </summary>
		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName => Engine.scenes[loadedLevel].name;

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		/// <summary>
		/// An unknown name gives index -1, so no scene loads and nothing is logged, where Unity
		/// reports an error.
		/// </summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = Engine.scenes.FindIndex(s => s.name == name);
		public static void Quit() => Engine.quit = true;
		/// <summary>
		/// Prints the address instead of opening it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// The nearest box collider of an active object along the ray; a ray that starts inside a
		// box does not hit it.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float nearest = maxDistance;
			foreach (var collider in Engine.Live.SelectMany(g => g.components).OfType<Collider>())
			{
				// Boxes are axis-aligned and ignore rotation and scale, unlike Unity's box
				// colliders, which turn and scale with their object.
				var min = collider.transform.position - collider.size / 2;
				var max = collider.transform.position + collider.size / 2;
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				int face = -1;
				for (int axis = 0; axis < 3; axis++)
				{
					float origin = ray.origin[axis], direction = ray.direction[axis];
					if (direction == 0)
					{
						if (origin < min[axis] || origin > max[axis])
							exit = float.NegativeInfinity;
						continue;
					}
					float t1 = (min[axis] - origin) / direction, t2 = (max[axis] - origin) / direction;
					if (Math.Min(t1, t2) > enter)
					{
						enter = Math.Min(t1, t2);
						face = axis;
					}
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (face < 0 || enter > exit || enter < 0 || enter > nearest)
					continue;
				nearest = enter;
				float side = -Math.Sign(ray.direction[face]);
				hitInfo.collider = collider;
				hitInfo.point = ray.origin + ray.direction * enter;
				hitInfo.normal = new Vector3(face == 0 ? side : 0, face == 1 ? side : 0, face == 2 ? side : 0);
			}
			return hitInfo.collider is not null;
		}
	}

	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	// The ground is y = 0: a move that ends below it stops there and is grounded.
	public class CharacterController : Collider
	{
		public bool isGrounded;

		public void Move(Vector3 motion)
		{
			var end = transform.position + motion;
			isGrounded = end.y <= 0;
			transform.position = new Vector3(end.x, Math.Max(end.y, 0), end.z);
		}
	}

	public class Rigidbody : Component { }

	public class Animator : Component
	{
		internal Dictionary<string, bool> bools = new Dictionary<string, bool>();

		internal override void Copied() => bools = new Dictionary<string, bool>(bools);
		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
		public void SetBool(string name, bool value) => bools[name] = value;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Sprite : Object { }
}
