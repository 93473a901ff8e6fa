// A stand-in for the Unity engine, not Unity: only the called members.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string	name;
		public static Object	Instantiate (Object original) {
			var o = (GameObject)original.MemberwiseClone();
			o.transform = (Transform)o.transform.MemberwiseClone();
			o.components = o.components.Select(c => (MonoBehaviour)c.MemberwiseClone()).ToList();
			o.components.ForEach(c => c.gameObject = o);
			GameObject.Scene.Add(o);
			return o;
		}
		/// <summary>
		/// Removes the object at once, whereas Unity delays destruction until after the current
		/// Update loop; only GameObjects are accepted here.
		/// </summary>
		public static void	Destroy (Object o) { GameObject.Scene.Remove((GameObject)o); }
	}
	public class GameObject : Object {
		public static List<GameObject>	Scene = new();
		public Transform	transform = new RectTransform();
		public List<MonoBehaviour>	components = new();
		public GameObject (string name) { this.name = name; Scene.Add(this); }
		public T	AddComponent<T> () where T : MonoBehaviour, new() {
			components.Add(new T { gameObject = this });
			return (T)components.Last();
		}
	}
	public class MonoBehaviour : Object { public GameObject	gameObject; }
	public class Transform : Object {
		public Transform	parent;
		public Vector3	localPosition, localScale;
		public void	SetParent (Transform p) { parent = p; }
	}
	public class RectTransform : Transform { public Vector2	sizeDelta; }
	public struct Vector2 { public float	x, y; }
	public struct Vector3 {
		public float	x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}
	public struct Color { public float	r, g, b;
		public static Color	green = new() { g = 1 }, white = new() { r = 1, g = 1, b = 1 }; }
	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, int>	ints = new();
		public static int	GetInt (string key) { return ints.GetValueOrDefault(key); }
		public static void	SetInt (string key, int value) { ints[key] = value; }
	}
	public static class Random {
		public static int	Range (int min, int max) { return System.Random.Shared.Next(min, max); }
	}
	public static class Mathf {
		public static float	Sqrt (float f) { return MathF.Sqrt(f); }
		public static float	Round (float f) { return MathF.Round(f); }
		public static int	CeilToInt (float f) { return (int)MathF.Ceiling(f); }
	}
	public static class Application {
		public static string	level;
		public static bool	quit;
		public static void	LoadLevel (string name) { level = name; }
		public static void	Quit () { quit = true; }
	}
	public static class Input {
		public static bool	tapped;
		public static bool	GetMouseButtonDown (int button) { return button == 0 && tapped; }
	}
	public static class Debug {
		public static void	Log (object message) { Console.WriteLine(message); }
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour { public string	text; public Color	color; }
	public class InputField : MonoBehaviour { public string	text = ""; }
	public class Button : MonoBehaviour { public Action	onClick; }
}
