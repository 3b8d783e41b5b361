// Stand-in for the Unity engine's object model (Unity is not on this machine): objects, components,
// behaviours and transforms, with Instantiate as a deep copy and Destroy at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		public static Object Instantiate(Object original)
		{
			Transform t = Root(original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = Root(original);
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, null, map);
			foreach (Object o in map.Values)
				Remap(o, map);
			copy.transform.parentTransform = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.name = source.name + "(Clone)";
			Host.AddToScene(copy);
			return map[original];
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		public static void Destroy(Object obj, float t) { Host.ScheduleDestroy(obj, t); }

		static GameObject Root(Object original)
		{
			if (!original)
				throw new ArgumentException("The Object you want to instantiate is null.");
			return original as GameObject ?? ((Component)original).gameObject;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = (GameObject)source.MemberwiseClone();
			copy.components = new List<Component>();
			map[source] = copy;
			foreach (Component c in source.components)
			{
				Component cc = (Component)c.MemberwiseClone();
				if (cc is MonoBehaviour b)
					b.awoken = b.started = false;
				copy.components.Add(cc);
				map[c] = cc;
			}
			Transform t = (Transform)map[source.transform];
			t.children = new List<Transform>();
			t.parentTransform = parent;
			if (parent != null)
				parent.children.Add(t);
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, t, map);
			return copy;
		}

		static void Remap(Object o, Dictionary<Object, Object> map)
		{
			for (Type t = o.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue(o) is Object v && map.TryGetValue(v, out Object copy))
						f.SetValue(o, copy);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		bool active = true;
		string objectTag = "Untagged";
		Transform objectTransform;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			objectTransform = new Transform();
			objectTransform.owner = this;
			components.Add(objectTransform);
			if (inScene)
				Host.AddToScene(this);
		}

		public Transform transform { get { return objectTransform; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return objectTag; } set { objectTag = value; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return inScene && active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public void SetActive(bool value)
		{
			active = value;
			Host.Wake(this);
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
			Host.Wake(this);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			if (activeInHierarchy)
			{
				foreach (Component c in components)
					if (type.IsInstanceOfType(c) && !c.destroyed)
						found.Add(c);
				foreach (Transform child in transform.children)
					found.AddRange(child.gameObject.GetComponentsInChildren(type));
			}
			return found.ToArray();
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null)
					AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			Host.Wake(this);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>
		/// Only an exact name matches here, whereas Unity also reads a name containing a slash as a
		/// path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Host.objects)
				if (o.name == name && o.activeInHierarchy)
					return o;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// A tag that no active object carries gives an empty array here; Unity instead throws a
		/// UnityException when the tag is not defined in the project's tag list.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return owner.GetComponentsInChildren(type); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so assigning it calls nothing at that moment; in Unity enabled is a
		/// property, and changing it on an active script calls OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { Host.Invoke(this, methodName, time); }

		public void CancelInvoke(string methodName) { Host.CancelInvoke(this, methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Host.FindMessage(GetType(), methodName, 0).Invoke(this, null));
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		internal Transform parentTransform;

		/// <summary>
		/// Each transform stores its own position, so moving a parent leaves its children where
		/// they are, unlike Unity, where children move with their parent.
		/// </summary>
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count)
				throw new ArgumentException("Transform child out of bounds");
			return children[index];
		}

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			rotation = relativeTo == Space.Self ? rotation * q : q * rotation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Transform target, Vector3 worldUp) { rotation = Quaternion.LookRotation(target.position - position, worldUp); }

		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
