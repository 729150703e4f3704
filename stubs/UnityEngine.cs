// A plain stand-in of the Unity engine: only what the game's scripts call and what a host needs to
// put a scene together.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		internal virtual bool Alive(){ return !destroyed; }

		// Unity drops it after the frame.
		public static void Destroy(Object obj){ obj.destroyed = true; }

		// As Unity's: a destroyed object equals null.
		public static bool operator ==(Object a, Object b){
			// A destroyed object compares equal to null at once here; Unity's stays non-null until
			// the frame ends.
			bool aNull = ReferenceEquals(a, null) || !a.Alive();
			bool bNull = ReferenceEquals(b, null) || !b.Alive();
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b){ return !(a == b); }
		public override bool Equals(object o){ return this == o as Object; }
		public override int GetHashCode(){ return base.GetHashCode(); }
	}

	public class GameObject : Object {
		private static List<GameObject> all = new List<GameObject>();
		private List<Component> components = new List<Component>();

		public string tag;
		public bool active = true;
		// Always a RectTransform, as the UI fields want.
		public Transform transform;

		public GameObject(){
			transform = AddComponent<RectTransform>();
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type){ return components.Find(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type){ return components.Find(c => c.GetType().Name == type); }

		public void SetActive(bool value){ active = value; }

		/// <summary>
		/// Returns the newest match even when inactive, and null when none match; Unity returns
		/// only active objects and throws on an undefined tag.
		/// </summary>
		public static GameObject FindWithTag(string tag){ return all.FindLast(g => g.tag == tag && g != null); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		internal override bool Alive(){ return !destroyed && gameObject.Alive(); }

		public Component GetComponent(Type type){ return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {}

	public class Rigidbody : Component {}

	public class Transform : Component {
		private List<Transform> children = new List<Transform>();
		private Transform parent;

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index){ return children[index]; }

		public void SetParent(Transform newParent){
			if(!ReferenceEquals(parent, null)) parent.children.Remove(this);
			parent = newParent;
			newParent.children.Add(this);
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
	}

	[Serializable]
	public struct Vector3 {
		public float x, y, z;
	}

	public struct Color {
		public float r, g, b, a;
		public static Color green { get { return new Color { g = 1, a = 1 }; } }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept only in memory for the whole run; Unity saves them to disk.
		/// </summary>
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key){ return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value){ ints[key] = value; }
		public static bool HasKey(string key){ return ints.ContainsKey(key); }
		public static void DeleteAll(){ ints.Clear(); }
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public TouchPhase phase;
	}

	// The host sets the player's input each frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static string keyDown = "";

		public static Touch GetTouch(int index){ return touches[index]; }
		public static bool GetKeyDown(string name){ return name == keyDown; }
	}

	public static class Time {
		public static float time;
	}

	public static class Application {
		public static string loadedLevelName = "";
		/// <summary>
		/// Only the name changes; the old scene's objects stay alive, unlike Unity, which replaces
		/// them.
		/// </summary>
		public static void LoadLevel(string name){ loadedLevelName = name; }
	}

	public static class Random {
		private static System.Random random = new System.Random();
		public static int Range(int min, int max){ return random.Next(min, max); }
	}

	public static class Mathf {
		public static float Floor(float f){ return (float)Math.Floor(f); }
	}

	public static class Debug {
		public static void Log(object message){ Console.WriteLine(message); }
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text = "";
		public Color color;
	}
}
