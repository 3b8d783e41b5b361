// Stand-in for the Unity engine's platform services (Unity and its Android device are not on this machine):
// application, screen, time, saved settings, resources, sound, navigation and the Java bridge.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, WindowsPlayer = 2, WindowsEditor = 7, Android = 11 }

	public enum Space { World, Self }

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return Host.platform; } }
		public static int loadedLevel { get { return Host.loadedLevel; } }
		// The load happens at the end of the frame.
		public static void LoadLevel(int index) { Host.pendingLevel = index; }
		public static void OpenURL(string url) { Host.Write("open URL " + url); }
		public static void Quit() { Host.Write("quit"); }
	}

	public static class Screen
	{
		public static int width { get { return Host.width; } }
		public static int height { get { return Host.height; } }
	}

	public static class Time
	{
		public static float time { get { return Host.time; } }
		public static float deltaTime { get { return Host.FrameTime * Host.timeScale; } }
		public static float timeScale { get { return Host.timeScale; } set { Host.timeScale = value; } }
	}

	// Saved to a file in the working folder, read back at start.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		internal static readonly Dictionary<string, string> values = Read();

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> read = new Dictionary<string, string>();
			if (File.Exists(FileName))
				foreach (string line in File.ReadAllLines(FileName))
				{
					string[] parts = line.Split('\t');
					if (parts.Length == 2)
						read[parts[0]] = parts[1];
				}
			return read;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out string v) && v.StartsWith("i:") ? int.Parse(v.Substring(2)) : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out string v) && v.StartsWith("s:") ? v.Substring(2) : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = "i:" + value; }
		public static void SetString(string key, string value) { values[key] = "s:" + value; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in values)
				lines.Add(p.Key + "\t" + p.Value);
			File.WriteAllLines(FileName, lines);
		}
	}

	public static class Resources
	{
		// The PNG of that name in the Resources folder beside the program, sized from its header.
		public static Object Load(string path, Type systemTypeInstance)
		{
			// The requested type is ignored and only a PNG is looked for, which always comes back
			// as a Texture2D; Unity's Load returns only an asset of the requested type.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			byte[] header = new byte[24];
			using (FileStream s = File.OpenRead(file))
				s.ReadExactly(header, 0, 24);
			return new Texture2D(BigEndian(header, 16), BigEndian(header, 20)) { name = path };
		}

		static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Host.Write("activity indicator style " + style); }
		public static void StartActivityIndicator() { Host.Write("activity indicator started"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Write(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// Draws nothing here; in Unity the ray appears as a line in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		static string Name(AudioClip c) { return c ? c.name : "null"; }

		bool Playable()
		{
			if (enabled && gameObject.activeInHierarchy)
				return true;
			Host.Write("Warning: Can not play a disabled audio source");
			return false;
		}

		public void Play()
		{
			if (!Playable())
				return;
			isPlaying = true;
			Host.Write("sound " + Name(clip) + " playing on " + name);
		}

		public void Stop() { isPlaying = false; }

		/// <summary>
		/// The volume scale is ignored here; Unity scales the one-shot's loudness by it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (Playable())
				Host.Write("sound " + Name(clip) + " once on " + name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Host.Write("sound " + Name(clip) + " at " + position); }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	// Moves straight towards its destination at its speed each frame unless stopped.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 target;
		bool hasTarget, stopped;

		public Vector3 destination { get { return target; } set { target = value; hasTarget = true; } }
		public void Stop(bool stopUpdates) { stopped = true; }
		public void Resume() { stopped = false; }

		internal void Step(float deltaTime)
		{
			if (hasTarget && !stopped)
				transform.position = Vector3.MoveTowards(transform.position, target, speed * deltaTime);
		}
	}

	// The Java bridge: a class name stands for the C# stand-in class of that full name.
	public class AndroidJavaObject
	{
		readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			Type t = typeof(AndroidJavaObject).Assembly.GetType(className);
			if (t == null)
				throw new Exception("java.lang.ClassNotFoundException: " + className);
			instance = Activator.CreateInstance(t, args);
		}

		public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)instance.GetType().GetMethod(methodName).Invoke(instance, args);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
