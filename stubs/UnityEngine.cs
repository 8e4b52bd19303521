// Stand-in for the Unity engine: only what src/ calls, kept in memory; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			System.Console.WriteLine ("Instantiate " + original.name);
			return (T)original.MemberwiseClone ();
		}
		/// <summary>
		/// Only prints, and nothing is destroyed, unlike Unity, which removes the object after t
		/// seconds.
		/// </summary>
		public static void Destroy(Object obj, float t) => System.Console.WriteLine ("Destroy " + obj.name + " in " + t + "s");
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T> ();
	}
	public class MonoBehaviour : Component {
		public static void print(object message) => System.Console.WriteLine (message);
	}
	public class GameObject : Object {
		List<Component> components = new List<Component> ();
		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform> ();
		}
		public Transform transform { get; }
		public bool activeSelf = true;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		/// <summary>
		/// Looks up the method by name on every component, private ones included, and silently
		/// skips components that lack it, unlike Unity, which by default logs an error when no
		/// receiver exists.
		/// </summary>
		public void SendMessage(string methodName){
			foreach (Component c in components)
				c.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (c, null);
		}
	}
	public class Transform : Component {
		List<Transform> children = new List<Transform> ();
		public Transform parent;
		public void SetParent(Transform p){
			parent = p;
			p.children.Add (this);
		}
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt(string key) => values.GetValueOrDefault (key);
		public static void SetInt(string key, int value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey (key);
		public static void DeleteAll() => values.Clear ();
	}
	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next (min, max);
	}
	public struct Vector3 { public static Vector3 zero; }
	public struct Quaternion { public static Quaternion identity; }
}
namespace UnityEngine.UI {
	public class Text : Component { public string text; }
	public class Button : Component { public bool interactable; }
	public class ScrollRect : Component { public float horizontalNormalizedPosition; }
	public class Scrollbar : Component { public float value; }
}
namespace UnityEngine.EventSystems {
	public class EventSystem {
		public static EventSystem current = new EventSystem ();
		public GameObject currentSelectedGameObject;
	}
}
namespace UnityEngine.SceneManagement {
}
namespace UnityStandardAssets.Utility {
	public class SmoothFollow : UnityEngine.MonoBehaviour { public UnityEngine.Transform target; }
}
