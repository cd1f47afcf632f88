// A stand-in for the Unity engine, not Unity: only what src/ calls, so that its scripts build and run here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		// Two decimals, and a value that rounds to zero unsigned, as Unity prints it.
		public override string ToString()
		{
			const string twoDecimals = "0.00;-0.00;0.00";
			return string.Format(CultureInfo.InvariantCulture, "({0:" + twoDecimals + "}, {1:" + twoDecimals + "}, {2:" + twoDecimals + "})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		// Unity's order: about z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return About(0, 1, 0, y) * About(1, 0, 0, x) * About(0, 0, 1, z);
		}

		static Quaternion About(float ax, float ay, float az, float degrees)
		{
			var half = degrees * Math.PI / 360;
			var sin = (float)Math.Sin(half);
			return new Quaternion(ax * sin, ay * sin, az * sin, (float)Math.Cos(half));
		}

		// Rotations are unit quaternions, so the conjugate is the inverse.
		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var turned = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public class GameObject
	{
		static readonly List<GameObject> all = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		public string name;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name exactly, where Unity also skips inactive objects and reads a
			// name with '/' as a path.
			return all.Find(o => o.name == name);
		}

		internal static List<T> Every<T>()
		{
			return all.SelectMany(o => o.components.OfType<T>()).ToList();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Its own object first, then up through the parents.
		public T GetComponentInParent<T>() where T : class
		{
			for (var t = transform; t != null; t = t.parent)
			{
				var found = t.gameObject.components.OfType<T>().FirstOrDefault();
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string name
		{
			get { return gameObject.name; }
		}

		public T GetComponentInParent<T>() where T : class
		{
			return gameObject.GetComponentInParent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	// Kept relative to the parent, so that children follow when it moves or turns.
	public class Transform : Component
	{
		Transform parentTransform;

		Vector3 localPosition;

		Quaternion localRotation = Quaternion.Euler(0, 0, 0);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		// Keeps the world position and rotation, as Unity does by default.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var worldPosition = position;
				var worldRotation = rotation;
				parentTransform = value;
				position = worldPosition;
				rotation = worldRotation;
			}
		}
	}

	// A circle about its object's position.
	public class Collider2D : Component
	{
		public float radius;

		internal bool Overlaps(Collider2D other)
		{
			var d = transform.position - other.transform.position;
			return d.x * d.x + d.y * d.y < (radius + other.radius) * (radius + other.radius);
		}
	}

	// Orthographic, looking along +z.
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			// Returns the first camera of any tag, where Unity's Camera.main takes only an enabled
			// camera tagged MainCamera.
			get { return GameObject.Every<Camera>().FirstOrDefault(); }
		}

		// Pixels, (0, 0) at the bottom left.
		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			var d = world - transform.position;
			var pixelsPerUnit = Screen.height / (2 * orthographicSize);
			return new Vector3(Screen.width / 2f + d.x * pixelsPerUnit, Screen.height / 2f + d.y * pixelsPerUnit, d.z);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 here, where Unity's read-only Screen.width and Screen.height report
		/// the actual window.
		/// </summary>
		public static int width = 1280;

		public static int height = 720;
	}

	public static class Input
	{
		internal static string[] down = new string[0];

		public static bool GetKeyDown(string name)
		{
			return Array.IndexOf(down, name) >= 0;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// The engine's own part of a frame; the scripts' messages are found by name, as Unity does.
	public static class Engine
	{
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();

		public static void Frame(params string[] keys)
		{
			Input.down = keys;
			var scripts = GameObject.Every<MonoBehaviour>();
			foreach (var script in scripts)
			{
				if (started.Add(script))
				{
					Send(script, "Start");
				}
			}
			foreach (var script in scripts)
			{
				Send(script, "Update");
			}
			var colliders = GameObject.Every<Collider2D>();
			var now = new List<(Collider2D, Collider2D)>();
			for (var i = 0; i < colliders.Count; i++)
			{
				for (var j = i + 1; j < colliders.Count; j++)
				{
					if (colliders[i].Overlaps(colliders[j]))
					{
						now.Add((colliders[i], colliders[j]));
					}
				}
			}
			foreach (var (a, b) in now.Except(touching))
			{
				// Sent for every newly overlapping pair, where Unity sends OnTriggerEnter2D only
				// when one collider is a trigger and a Rigidbody2D is involved.
				Trigger(a, b);
				Trigger(b, a);
			}
			touching = now;
		}

		static void Trigger(Collider2D own, Collider2D other)
		{
			foreach (var script in own.gameObject.components.OfType<MonoBehaviour>())
			{
				Send(script, "OnTriggerEnter2D", other);
			}
		}

		static void Send(MonoBehaviour script, string message, params object[] arguments)
		{
			// Type.GetMethod with a name alone finds only public methods, so a private Start,
			// Update or OnTriggerEnter2D is never called here, unlike Unity, which calls them
			// whatever their access.
			script.GetType().GetMethod(message)?.Invoke(script, arguments);
		}
	}
}
