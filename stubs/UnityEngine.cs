// Stand-in for the Unity engine (UnityEngine.dll), which is not rebuilt here: a plain scene kept in memory,
// with only the members that GameManager.cs, the other stand-ins, the example and the tests call.
// Nothing is drawn, played or shown, and Application.LoadLevel loads no scene: it only names the level.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unity defers Destroy to the end of the frame and also destroys components. Here a
		/// GameObject leaves the scene list at once, and any other Object is ignored.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// No scene is ever unloaded here, so every object already outlives its level.
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();

		private List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			GameObject.scene.Add(this);
		}

		/// <summary>
		/// Unity calls Awake when a component is added, but this stub calls nothing, so Start has
		/// to be called by hand.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return this.components.Find(type.IsInstanceOfType);
		}

		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return GameObject.scene.FindAll(go => go.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public Component GetComponent(Type type)
		{
			return this.gameObject.GetComponent(type);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject[] cameras = GameObject.FindGameObjectsWithTag("MainCamera");
				return cameras.Length > 0 ? (Camera)cameras[0].GetComponent(typeof(Camera)) : null;
			}
		}
	}

	public class Texture2D : Object
	{
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class Rigidbody : Component
	{
	}

	public struct Resolution
	{
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + this.x + ", " + this.y + ", " + this.z + ")";
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer,
		Android
	}

	public class Application
	{
		public static string loadedLevelName = string.Empty;

		// A desktop player unless a test sets another.
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static int targetFrameRate = -1;

		public static void LoadLevel(string name)
		{
			Application.loadedLevelName = name;
		}
	}

	// Kept in memory for one run, not written to disk.
	public class PlayerPrefs
	{
		private static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetString(string key, string value)
		{
			PlayerPrefs.prefs[key] = value;
		}

		public static string GetString(string key)
		{
			return PlayerPrefs.prefs.GetValueOrDefault(key) as string ?? string.Empty;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.prefs[key] = value;
		}

		public static int GetInt(string key)
		{
			return PlayerPrefs.prefs.GetValueOrDefault(key) as int? ?? 0;
		}

		public static bool HasKey(string key)
		{
			return PlayerPrefs.prefs.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			PlayerPrefs.prefs.Remove(key);
		}

		public static void DeleteAll()
		{
			PlayerPrefs.prefs.Clear();
		}
	}

	public class Screen
	{
		public static int width = 1920;

		public static int height = 1080;

		public static Resolution[] resolutions = new Resolution[] { new Resolution() };

		public static bool showCursor = true;
	}

	public enum CursorMode
	{
		Auto
	}

	public class Cursor
	{
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
		{
			// There is no window to show a cursor in.
		}
	}

	public class SystemInfo
	{
		/// <summary>
		/// This is a settable field, which the tests change, while Unity's processorCount is
		/// read-only.
		/// </summary>
		public static int processorCount = Environment.ProcessorCount;
	}

	public class Input
	{
		public static bool mousePresent = true;
	}
}
