// Stand-in for the Unity engine: not the engine, only the members that the scripts in src/ call and the
// few that the start (example/) needs to play Unity's part. Nothing is drawn, heard, opened or closed:
// what the scripts show and ask for is held here and printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// The engine's own loop: the objects of the loaded scene, the game clock and the running coroutines.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<IEnumerator, double>> waiting = new List<KeyValuePair<IEnumerator, double>>();
		/// <summary>
		/// Game time in seconds, moved on by each frame.
		/// </summary>
		internal static double time;

		/// <summary>
		/// Drops the loaded scene: its objects, its coroutines and what it asked of the application.
		/// </summary>
		public static void Unload()
		{
			objects.Clear();
			waiting.Clear();
			Application.levelAsked = null;
			Application.urlOpened = null;
			Application.quitAsked = false;
		}

		/// <summary>
		/// Runs a coroutine up to its next yield; a WaitForSeconds puts it back for when its time is up.
		/// </summary>
		internal static void Run(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				waiting.Add(new KeyValuePair<IEnumerator, double>(routine, time + (wait == null ? 0 : wait.seconds)));
			}
		}

		/// <summary>
		/// One frame: the clock moves on by step, update runs, then the coroutines that are due resume.
		/// </summary>
		public static void Frame(double step, Action update)
		{
			time += step;
			update();
			// A small margin, so that a wait of 0.3 s is not put off a frame by rounding.
			Predicate<KeyValuePair<IEnumerator, double>> isDue = w => w.Value <= time + 1e-6;
			List<KeyValuePair<IEnumerator, double>> due = waiting.FindAll(isDue);
			waiting.RemoveAll(isDue);
			foreach (KeyValuePair<IEnumerator, double> w in due)
			{
				Run(w.Key);
			}
		}

		internal static void Say(string what)
		{
			Console.WriteLine($"{time:0.000} s: {what}");
		}
	}

	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public readonly AudioSource audio = new AudioSource();
		/// <summary>
		/// Null until a script draws with it.
		/// </summary>
		public Renderer renderer;

		/// <summary>
		/// A new object of the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>
		/// The object of the loaded scene with that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// The component whose type has that name, or null.
		/// </summary>
		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return gameObject.audio; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer ?? (gameObject.renderer = new Renderer()); }
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform
	{
		public Vector3 position;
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
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green
		{
			get { return new Color(0, 1, 0, 1); }
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}

		public override string ToString()
		{
			return $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer
	{
		public readonly Material material = new Material();
	}

	/// <summary>
	/// Art is a blank placeholder with only a name.
	/// </summary>
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUIText : Object
	{
		public string text;
	}

	public class GUITexture : Object
	{
		public Texture texture;
	}

	public class AudioSource
	{
		/// <summary>
		/// The names of the clips played, in order.
		/// </summary>
		public readonly List<string> played = new List<string>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip.name);
			Engine.Say($"sound {clip.name}");
		}
	}

	/// <summary>
	/// Records what the scripts ask of the application, and prints it.
	/// </summary>
	public static class Application
	{
		public static string levelAsked;
		public static string urlOpened;
		public static bool quitAsked;

		public static void LoadLevel(string name)
		{
			levelAsked = name;
			Engine.Say($"LoadLevel {name}");
		}

		public static void OpenURL(string url)
		{
			urlOpened = url;
			Engine.Say($"OpenURL {url}");
		}

		public static void Quit()
		{
			quitAsked = true;
			Engine.Say("Quit");
		}
	}

	/// <summary>
	/// Whole numbers by key; Save writes them to a file in the working folder, read back on the next run.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> keys;

		static Dictionary<string, int> Keys
		{
			get
			{
				if (keys == null)
				{
					keys = File.Exists(file)
						? File.ReadAllLines(file).Select(line => line.Split(' ')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
						: new Dictionary<string, int>();
				}
				return keys;
			}
		}

		/// <summary>
		/// 0 for a key never set.
		/// </summary>
		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		/// <summary>
		/// The default for a key never set.
		/// </summary>
		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Keys.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Keys[key] = value;
		}

		public static void DeleteKey(string key)
		{
			Keys.Remove(key);
		}

		public static void DeleteAll()
		{
			Keys.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(file, Keys.Select(pair => $"{pair.Key} {pair.Value}"));
		}
	}

	public static class Random
	{
		static readonly System.Random draw = new System.Random();

		/// <summary>
		/// From min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return draw.Next(min, max);
		}

		/// <summary>
		/// From min to max, both included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * draw.Next(0x1000001) / 0x1000000;
		}
	}
}
