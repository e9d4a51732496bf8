// Stand-in for the Unity engine: only the members that the scripts and the host call.
// Nothing is drawn or played here: what a player would see or hear is written as one console line.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool destroyed, kept;

	// An object counts as false when it is null or destroyed
	public static implicit operator bool (Object o) {
		return o != null && !o.destroyed;
	}

	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		GameObject clone = new GameObject(original.name + "(Clone)");
		clone.transform.position = position;
		Console.WriteLine(clone.name + " made at " + position);
		return clone;
	}

	public static void DontDestroyOnLoad (Object target) {
		target.kept = true;
	}
}

public class GameObject : Object {
	public Transform transform = new Transform();
	internal List<Component> components = new List<Component>();

	public GameObject (string name) {
		this.name = name;
		Application.objects.Add(this);
	}

	public T AddComponent<T> () where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		component.name = name;
		components.Add(component);
		return component;
	}

	public T GetComponent<T> () where T : Component {
		return (T)components.Find(c => c is T);
	}

	public static GameObject Find (string name) {
		return Application.objects.Find(o => o.name == name);
	}

	// Calls the method, private or not, on each component that has one
	public void SendMessage (string methodName) {
		foreach (Component component in components.ToArray()) {
			MethodInfo method = Component.Method(component, methodName);
			if (method != null) method.Invoke(component, null);
		}
	}
}

public class Transform {
	public Vector3 position;
}

public class Component : Object {
	public GameObject gameObject;

	public Transform transform {
		get { return gameObject.transform; }
	}

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T>();
	}

	internal static MethodInfo Method (Component component, string methodName) {
		return component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
	}
}

public class MonoBehaviour : Component {
	// Frames here keep no clock, so a method that is there is called at once
	public void Invoke (string methodName, float time) {
		MethodInfo method = Method(this, methodName);
		if (method == null) Console.WriteLine("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
		else method.Invoke(this, null);
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x; this.y = y; this.z = z;
	}

	public override string ToString () {
		return FormattableString.Invariant($"({x}, {y}, {z})");
	}
}

public struct Quaternion {
	public static Quaternion identity = new Quaternion();
}

public struct Color {
	public float r, g, b, a;

	public Color (float r, float g, float b, float a) {
		this.r = r; this.g = g; this.b = b; this.a = a;
	}

	public override string ToString () {
		return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}
}

public class AudioClip : Object {
}

public class AudioSource : Component {
	public void Play (ulong delay = 0) {
		Console.WriteLine("Sound of " + name + " plays, delayed " + delay + " samples");
	}

	public void Stop () {
		Console.WriteLine("Sound of " + name + " stops");
	}

	public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
		Console.WriteLine("Clip " + clip.name + " plays at " + position);
	}
}

public class Renderer : Component {
	Material own;

	public Material material {
		get { return own ?? (own = new Material { name = name }); }
	}
}

public class Material : Object {
	Color current = new Color(1, 1, 1, 1);

	public Color color {
		get { return current; }
		set { current = value; Console.WriteLine("Colour of " + name + " set to " + value); }
	}
}

public enum KeyCode { None, Escape }

public static class Input {
	internal static KeyCode pressed;

	// True only in the frame in which the key was pressed
	public static bool GetKeyDown (KeyCode key) {
		return key == pressed;
	}
}

public static class Time {
	// Seconds since the program started
	public static float time {
		get { return (float)(DateTime.Now - Process.GetCurrentProcess().StartTime).TotalSeconds; }
	}
}

public static class Random {
	static System.Random generator = new System.Random();

	public static int seed {
		set { generator = new System.Random(value); }
	}

	public static float Range (float min, float max) {
		return min + (float)generator.NextDouble() * (max - min);
	}
}

public static class Application {
	// One builder per level index, handed in by the host
	public static Action[] levels;
	public static int loadedLevel;
	static int next = -1;
	internal static List<GameObject> objects = new List<GameObject>();

	// The load happens after the frame that asked for it
	public static void LoadLevel (int index) {
		next = index;
	}

	// One frame: the key pressed in it, Update on each live object, then the load asked for
	public static void Frame (KeyCode key) {
		Input.pressed = key;
		foreach (GameObject o in objects.ToArray()) o.SendMessage("Update");
		Input.pressed = KeyCode.None;
		if (next < 0) return;
		loadedLevel = next;
		next = -1;
		foreach (GameObject o in objects) {
			if (o.kept) continue;
			o.destroyed = true;
			o.components.ForEach(c => c.destroyed = true);
		}
		objects.RemoveAll(o => o.destroyed);
		Console.WriteLine("Level " + loadedLevel + " loaded");
		int first = objects.Count;
		levels[loadedLevel]();
		foreach (GameObject o in objects.GetRange(first, objects.Count - first)) o.SendMessage("Start");
	}
}

}
