// Stand-in for the Unity engine's player loop (Unity is not on this machine): the host API that a
// program or test uses to load scenes, run frames, feed input and contacts, and read what was drawn and logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Drawing
	{
		public string Kind;
		public Rect Rect;
		public string Name;
		public override string ToString() { return Kind + " " + Name + " " + Rect; }
	}

	public static class Host
	{
		class Invocation { public MonoBehaviour Behaviour; public string Method; public float Due; }
		class Routine { public MonoBehaviour Behaviour; public IEnumerator Body; public float Due; public int Frame; }
		class Doomed { public Object Target; public float Due; }

		public const float FrameTime = 1 / 60f;
		public static Action<int> SceneLoader;
		public static bool Echo = true;
		public static readonly List<string> Log = new List<string>();
		public static readonly List<Drawing> Drawn = new List<Drawing>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static RuntimePlatform platform = RuntimePlatform.Android;
		internal static int width = 1280, height = 720, loadedLevel, frameCount;
		internal static float time, timeScale = 1;
		internal static int? pendingLevel;
		internal static Vector3 mousePosition;
		internal static bool clicked;
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> tapped = new HashSet<KeyCode>();
		static readonly List<Vector2> presses = new List<Vector2>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Doomed> doomed = new List<Doomed>();
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();

		public static RuntimePlatform Platform { get { return platform; } set { platform = value; } }

		public static void SetScreen(int w, int h) { width = w; height = h; }

		// A prefab: an object kept out of the scene, to be copied with Instantiate.
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public static void Write(string line)
		{
			Log.Add(line);
			if (Echo)
				Console.WriteLine(line);
		}

		public static void Reset()
		{
			Unload();
			Log.Clear(); Drawn.Clear(); touches.Clear(); held.Clear(); down.Clear(); up.Clear(); tapped.Clear(); axes.Clear();
			PlayerPrefs.values.Clear();
			platform = RuntimePlatform.Android;
			width = 1280; height = 720; loadedLevel = frameCount = 0;
			time = 0; timeScale = 1; pendingLevel = null; clicked = false;
			SceneLoader = null;
		}

		static void Unload()
		{
			foreach (GameObject o in objects.ToArray())
				DestroyNow(o);
			objects.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); ignored.Clear();
		}

		// Unloads the scene's objects and builds scene index through the registered loader.
		public static void LoadScene(int index)
		{
			Unload();
			loadedLevel = index;
			Write("scene " + index + " loaded");
			if (SceneLoader != null)
				SceneLoader(index);
		}

		// Input for the next frame. Click: a GUI point, origin top left. Touch: a screen point, origin bottom left.
		public static void Click(float x, float y)
		{
			clicked = true;
			mousePosition = new Vector3(x, height - y, 0);
		}

		public static void Touch(float x, float y, int fingerId = 0)
		{
			int i = touches.FindIndex(t => t.fingerId == fingerId);
			if (i < 0)
				touches.Add(new Touch { fingerId = fingerId, position = new Vector2(x, y), phase = TouchPhase.Began });
			else
				touches[i] = new Touch { fingerId = fingerId, position = new Vector2(x, y), phase = TouchPhase.Moved };
		}

		public static void Lift(int fingerId = 0)
		{
			int i = touches.FindIndex(t => t.fingerId == fingerId);
			if (i >= 0)
				touches[i] = new Touch { fingerId = fingerId, position = touches[i].position, phase = TouchPhase.Ended };
		}

		// Key: pressed for one frame and released the next. Hold and Release: a held key.
		public static void Key(KeyCode key) { Hold(key); tapped.Add(key); }

		public static void Hold(KeyCode key) { held.Add(key); down.Add(key); }

		public static void Release(KeyCode key) { held.Remove(key); up.Add(key); }

		public static void Axis(string name, float value) { axes[name] = value; }

		// Two objects touch: triggers where either collider is one, else collisions unless ignored.
		public static void Contact(GameObject a, GameObject b)
		{
			Collider ca = a.collider, cb = b.collider;
			if (ca == null || cb == null)
				return;
			// Messages go at once to both objects whatever rigidbodies they have; Unity sends
			// collision and trigger messages only when at least one side has a Rigidbody.
			if (ca.isTrigger || cb.isTrigger)
			{
				SendTo(a, "OnTriggerEnter", cb);
				SendTo(b, "OnTriggerEnter", ca);
			}
			else if (!ignored.Contains((ca, cb)) && !ignored.Contains((cb, ca)))
			{
				SendTo(a, "OnCollisionEnter", new Collision(cb));
				SendTo(b, "OnCollisionEnter", new Collision(ca));
			}
		}

		public static void Frame()
		{
			presses.Clear();
			if (clicked)
				presses.Add(new Vector2(mousePosition.x, height - mousePosition.y));
			foreach (Touch t in touches)
				if (t.phase == TouchPhase.Began)
					presses.Add(new Vector2(t.position.x, height - t.position.y));
			foreach (MonoBehaviour b in Live())
				if (!b.started && Alive(b))
				{
					b.started = true;
					Send(b, "Main");
					Send(b, "Start");
				}
			// FixedUpdate runs exactly once per frame here; Unity runs it on its own fixed
			// timestep, zero or more times per frame.
			SendAll("FixedUpdate");
			SendAll("Update");
			foreach (Invocation i in invokes.ToArray())
				if (i.Due <= time && invokes.Remove(i) && i.Behaviour && i.Behaviour.gameObject.activeInHierarchy)
					Send(i.Behaviour, i.Method);
			foreach (Routine r in routines.ToArray())
				if (!r.Behaviour || !r.Behaviour.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.Frame < frameCount && r.Due <= time && !Advance(r))
					routines.Remove(r);
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is NavMeshAgent agent && agent.enabled && o.activeInHierarchy)
						agent.Step(Time.deltaTime);
			Drawn.Clear();
			SendAll("OnGUI");
			foreach (Doomed d in doomed.ToArray())
				if (d.Due <= time && doomed.Remove(d))
					DestroyNow(d.Target);
			if (pendingLevel.HasValue)
			{
				int level = pendingLevel.Value;
				pendingLevel = null;
				LoadScene(level);
			}
			frameCount++;
			// Time moves by a fixed 1/60 s times timeScale per frame, not by real elapsed time as
			// in Unity.
			time += FrameTime * timeScale;
			clicked = false;
			down.Clear();
			up.Clear();
			foreach (KeyCode k in tapped)
				Release(k);
			tapped.Clear();
			touches.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touches.Count; i++)
				touches[i] = new Touch { fingerId = touches[i].fingerId, position = touches[i].position, phase = TouchPhase.Stationary };
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		internal static void AddToScene(GameObject o)
		{
			o.inScene = true;
			objects.Add(o);
			foreach (Transform child in o.transform.children)
				AddToScene(child.gameObject);
			Wake(o);
		}

		// Awake for each behaviour that has not had it, once its object is active in the scene.
		internal static void Wake(GameObject o)
		{
			if (!o.activeInHierarchy)
				return;
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour b && !b.awoken)
				{
					b.awoken = true;
					Send(b, "Awake");
				}
			foreach (Transform child in o.transform.children.ToArray())
				Wake(child.gameObject);
		}

		internal static void ScheduleDestroy(Object target, float t)
		{
			if ((object)target != null)
				doomed.Add(new Doomed { Target = target, Due = time + t });
		}

		static void DestroyNow(Object target)
		{
			if (target is GameObject o)
			{
				foreach (Transform child in o.transform.children.ToArray())
					DestroyNow(child.gameObject);
				foreach (Component c in o.components)
					c.destroyed = true;
				objects.Remove(o);
				o.transform.parent?.children.Remove(o.transform);
			}
			else if (target is Component c && !(c is Transform))
				c.gameObject.components.Remove(c);
			target.destroyed = true;
		}

		internal static void Invoke(MonoBehaviour b, string method, float t)
		{
			invokes.Add(new Invocation { Behaviour = b, Method = method, Due = time + t });
		}

		internal static void CancelInvoke(MonoBehaviour b, string method)
		{
			invokes.RemoveAll(i => i.Behaviour == b && i.Method == method);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator body)
		{
			Routine r = new Routine { Behaviour = b, Body = body };
			if (Advance(r))
				routines.Add(r);
			return new Coroutine();
		}

		static bool Advance(Routine r)
		{
			try
			{
				if (!r.Body.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Write("Exception in " + r.Behaviour.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
				return false;
			}
			r.Frame = frameCount;
			// Only WaitForSeconds is honoured; any other yielded value, including a Coroutine or
			// WaitForEndOfFrame, just resumes next frame, whereas Unity waits for a yielded
			// coroutine to finish.
			r.Due = time + (r.Body.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}

		internal static bool Press(Rect rect)
		{
			int i = presses.FindIndex(p => rect.Contains(p));
			if (i < 0)
				return false;
			presses.RemoveAt(i);
			return true;
		}

		internal static void Draw(string kind, Rect rect, string name)
		{
			Drawn.Add(new Drawing { Kind = kind, Rect = rect, Name = name });
		}

		internal static void Ignore(Collider a, Collider b) { ignored.Add((a, b)); }

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is MonoBehaviour b)
						live.Add(b);
			return live;
		}

		static bool Alive(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static void SendAll(string message)
		{
			foreach (MonoBehaviour b in Live())
				if (b.started && Alive(b))
					Send(b, message);
		}

		static void SendTo(GameObject o, string message, object argument)
		{
			// Only enabled behaviours get the contact message here; Unity also sends collision and
			// trigger messages to disabled MonoBehaviours.
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour b && Alive(b))
					Send(b, message, argument);
		}

		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = FindMessage(b.GetType(), message, args.Length);
			if (m == null)
				return;
			try
			{
				if (m.Invoke(b, args) is IEnumerator routine)
					StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Write("Exception in " + b.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		// The message method of that name, most derived first, of any visibility.
		internal static MethodInfo FindMessage(Type type, string name, int argumentCount)
		{
			if (messages.TryGetValue((type, name, argumentCount), out MethodInfo found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == argumentCount)
						found = m;
			return messages[(type, name, argumentCount)] = found;
		}
	}
}
