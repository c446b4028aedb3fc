// Stand-in for the Unity engine and its UI module, which can't be had here: only the members that
// src/ and the example call. Unity's scene, rendering and player loop are not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		public static implicit operator bool(Object o) => o != null;
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; }
	}

	public class MonoBehaviour : Component {}

	public class GameObject : Object {
		List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
		}
		// A RectTransform takes the Transform's place, as in Unity.
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			if (c is Transform t) {
				components.Remove(transform);
				transform = t;
			}
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() {
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}
	}

	public class Transform : Component, IEnumerable {
		List<Transform> children = new List<Transform>();
		public Vector3 localScale { get; set; }
		public int childCount => children.Count;
		public void SetParent(Transform parent) => parent.children.Add(this);
		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition { get; set; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }
	// Settable here, so that a run can take the Android branch.
	public static class Application {
		public static RuntimePlatform platform { get; set; }
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Used only by MyBehaviour's NetworkLoad, which nothing starts.
	public enum AndroidActivityIndicatorStyle { InversedLarge }
	public static class Handheld {
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) {}
		public static void StartActivityIndicator() {}
	}
	public class WaitForSeconds {
		public WaitForSeconds(float seconds) {}
	}
}

namespace UnityEngine.UI {
	public class Graphic : MonoBehaviour {
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public RectTransform rectTransform => (RectTransform)gameObject.transform;
	}
	public class Image : Graphic {}
	public class RawImage : Graphic {}
}
