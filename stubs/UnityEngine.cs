// Stand-in for the Unity engine: only what src/, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public static implicit operator bool (Object o) { return o != null; }
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Runs the whole routine to its end inside this call, unlike Unity, which resumes it after
		/// each yield on later frames.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			while (routine.MoveNext()) {}
		}
	}

	public class GameObject : Object {
		List<Component> components = new List<Component>();

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Material : Object {}
	public class Texture2D : Object {}
	public class TextAsset : Object { public string text; }
	public class Renderer : Component { public Material material; }
	public class MeshRenderer : Renderer {}
	public class MeshFilter : Component { public Mesh mesh = new Mesh(); }

	public class Mesh : Object {
		public Vector3[] vertices;
		public Vector2[] uv;
		public int[] triangles;
		public void Optimize () {}
		public void RecalculateNormals () {}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public static class Mathf {
		public const float PI = MathF.PI;
		public static float Cos (float f) { return MathF.Cos(f); }
		public static float Sin (float f) { return MathF.Sin(f); }
		public static float Atan2 (float y, float x) { return MathF.Atan2(y, x); }
	}

	public static class Time {
		/// <summary>
		/// A fixed step here, unlike Unity, where it is the time the last frame took.
		/// </summary>
		public static float deltaTime = 1 / 60f;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Resources {
		public static Object Load (string path) {
			path = "Resources/" + path;
			if (File.Exists(path + ".png")) return new Texture2D();
			if (File.Exists(path + ".txt")) return new TextAsset { text = File.ReadAllText(path + ".txt") };
			return null;
		}
	}
}
