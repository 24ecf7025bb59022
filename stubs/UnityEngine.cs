// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI), which is the host and is not rebuilt: only
// what the game's scripts and the host's part call. No renderer, sound device or frame clock; the host
// (example/, tests/) builds the objects, activates them and sends the per-frame messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Clones a prefab with its children and components; references to objects inside the original
		/// point at their copies.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object
		{
			var map = new Dictionary<Object, Object> ();
			GameObject copy = Copy ((GameObject)(object)original, map);
			foreach (Component c in map.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue (c) is Object o && map.TryGetValue (o, out Object to))
							f.SetValue (c, to);
			if (copy.activeSelf)
				copy.Enable ();
			return (T)(object)copy;
		}

		static GameObject Copy (GameObject original, Dictionary<Object, Object> map)
		{
			var copy = new GameObject (original.name) { activeSelf = original.activeSelf };
			map [original] = copy;
			map [original.transform] = copy.transform;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
				copy.components.Add ((Component)(map [c] = c.CloneTo (copy)));
			foreach (Transform child in original.transform)
				Copy (child.gameObject, map).transform.SetParent (copy.transform);
			return copy;
		}

		/// <summary>
		/// Detaches and deactivates the object at once.
		/// </summary>
		public static void Destroy (Object obj)
		{
			var gameObject = (GameObject)obj;
			gameObject.transform.SetParent (null);
			gameObject.SetActive (false);
		}
	}

	public class GameObject : Object
	{
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }
		internal List<Component> components = new List<Component> ();

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			if (activeSelf)
				component.Enable ();
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value)
		{
			bool was = activeSelf;
			activeSelf = value;
			if (value && !was)
				Enable ();
		}

		internal void Enable ()
		{
			foreach (Component component in components.ToArray ())
				component.Enable ();
		}

		/// <summary>
		/// Calls the method of that name on each component that has one.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToArray ())
				component.Call (methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		bool awoken, started;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal void Call (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		/// <summary>
		/// Unity's life cycle: Awake once, OnEnable each time, Start once.
		/// </summary>
		internal void Enable ()
		{
			if (!awoken) {
				awoken = true;
				Call ("Awake");
			}
			Call ("OnEnable");
			if (!started) {
				started = true;
				Call ("Start");
			}
		}

		internal Component CloneTo (GameObject owner)
		{
			var copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition, localScale = Vector3.one;
		public Transform parent { get; private set; }
		List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		/// <summary>
		/// Keeps the world position, as Unity's SetParent does by default.
		/// </summary>
		public void SetParent (Transform newParent)
		{
			Vector3 world = position;
			parent?.children.Remove (this);
			parent = newParent;
			parent?.children.Add (this);
			position = world;
		}

		public void SetSiblingIndex (int index)
		{
			parent.children.Remove (this);
			parent.children.Insert (index, this);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Blank assets: missing art and sound are placeholders known by their name.
	/// </summary>
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public static class Resources
	{
		public static T Load<T> (string path) where T : Object, new ()
		{
			return new T { name = path };
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Pause ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return ints.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static bool HasKey (string key)
		{
			return ints.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	/// <summary>
	/// The host may set each of these; dataPath is the folder of the running program by default.
	/// </summary>
	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string dataPath = AppContext.BaseDirectory.TrimEnd ('/'), persistentDataPath = dataPath;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>
		/// No browser here: the address is logged.
		/// </summary>
		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}
	}

	/// <summary>
	/// Loads a jar:file://archive!/entry address: an Android package is a zip archive. Done at once.
	/// </summary>
	public class WWW
	{
		public bool isDone = true;
		public byte[] bytes;

		public WWW (string url)
		{
			string[] parts = url.Substring ("jar:file://".Length).Split ("!/");
			using (ZipArchive archive = ZipFile.OpenRead (parts [0]))
			using (var entry = new MemoryStream ()) {
				archive.GetEntry (parts [1]).Open ().CopyTo (entry);
				bytes = entry.ToArray ();
			}
		}
	}

	/// <summary>
	/// The host sets what it types into the box and the label of the button it clicks for the next
	/// OnGUI frame, and clears them after it.
	/// </summary>
	public static class GUI
	{
		public static string typed, clicked;

		public static string TextField (Rect position, string text, int maxLength)
		{
			string value = typed ?? text;
			return value.Length > maxLength ? value.Substring (0, maxLength) : value;
		}

		public static bool Button (Rect position, string text)
		{
			return clicked == text;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Text : Component
	{
		public string text = "";
	}

	public class Button : Component
	{
	}
}
