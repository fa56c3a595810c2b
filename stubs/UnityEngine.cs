// Stand-in for the Unity engine: only the members that src/ calls, and what example/ and tests/ need
// to play the engine. The scene is a list of GameObjects; LoadLevel and OpenURL only say what they did.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public class Object {

		// Takes a GameObject out of the scene.
		public static void Destroy(Object obj)
		{
			GameObject.Scene.Remove(obj as GameObject);
		}

		// Puts a copy of the original, with copies of its components, in the scene.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in original.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class GameObject : Object {

		// The objects now in the scene; the host empties it when a new scene starts.
		public static readonly List<GameObject> Scene = new List<GameObject>();

		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Scene.Add(this);
		}

		// Returns an active object of that exact name from the scene, or null.
		public static GameObject Find(string name)
		{
			return Scene.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the method of that name, private ones too, on each component that has one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class AudioSource : Behaviour {
		public bool mute;
	}

	public class Collider : Component {
	}

	// Keeps its ints in PlayerPrefs.txt in the working folder, one "key=value" a line.
	public static class PlayerPrefs {

		const string FileName = "PlayerPrefs.txt";

		static Dictionary<string, int> Load()
		{
			if (!File.Exists(FileName))
			{
				return new Dictionary<string, int>();
			}
			return File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}

		public static bool HasKey(string key)
		{
			return Load().ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return Load().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Application {

		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Console.WriteLine("Application.LoadLevel: build index " + index);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL: " + url);
		}
	}
}

// MAinMenu names this namespace and uses nothing from it.
namespace UnityEngine.UI {
}
