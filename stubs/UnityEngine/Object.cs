// Stand-in for the Unity engine (UnityEngine.dll): objects, components, the frame loop and messages.
// A plain replacement so that the game's scripts run outside the engine; nothing is rendered.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name = string.Empty;
		internal bool m_destroyed;

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }
		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original) { return Instantiate(original, Vector3.zero, Quaternion.identity); }

		/// <summary>Builds a fresh object from a prefab that the host registered with Resources.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity, which can copy any object, only prefabs registered with Resources can
			// be instantiated, and the rotation is ignored.
			GameObject prefab = original as GameObject;
			if (prefab == null || prefab.m_build == null)
				throw new NotSupportedException("Only registered prefabs can be instantiated.");
			GameObject go = prefab.m_build();
			go.transform.position = position;
			return go;
		}

		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once, while Unity defers it to the end of the frame.
			if (obj is GameObject go) go.DestroyTree();
			else if (obj is Component c) { c.m_destroyed = true; c.gameObject.m_components.Remove(c); }
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> s_all = new List<GameObject>();
		internal readonly List<Component> m_components = new List<Component>();
		internal Func<GameObject> m_build;
		bool m_active = true;

		internal GameObject(string name, Func<GameObject> build) { this.name = name; m_build = build; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			m_components.Add(new Transform { m_gameObject = this });
			s_all.Add(this);
		}

		public Transform transform { get { return (Transform)m_components[0]; } }
		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy { get { return m_active && !m_destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		/// <summary>Activating runs the Awake that has not run yet on this object and its active children.</summary>
		public void SetActive(bool value)
		{
			// Only Awake runs on activation; OnEnable and OnDisable, which Unity also calls, are
			// never sent.
			m_active = value;
			if (activeInHierarchy) AwakeTree();
		}

		void AwakeTree()
		{
			foreach (Component c in m_components.ToArray())
				if (c is MonoBehaviour mb) mb.RunAwake();
			foreach (Transform child in transform.m_children.ToArray())
				if (child.gameObject.activeSelf) child.gameObject.AwakeTree();
		}

		internal void DestroyTree()
		{
			foreach (Transform child in transform.m_children.ToArray()) child.gameObject.DestroyTree();
			transform.parent = null;
			foreach (Component c in m_components) c.m_destroyed = true;
			m_destroyed = true;
			s_all.Remove(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.m_gameObject = this;
			m_components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy) mb.RunAwake();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in m_components) if (c is T t) return t;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (Component c in m_components) if (c is T t) list.Add(t);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false) where T : Component
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
		{
			List<T> list = new List<T>();
			if (includeInactive || activeInHierarchy)
			{
				list.AddRange(GetComponents<T>());
				foreach (Transform child in transform.m_children)
					list.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
			}
			return list.ToArray();
		}

		/// <summary>Calls the method of that name, private ones too, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in m_components.ToArray())
				if (c is MonoBehaviour) received |= Messages.Call(c, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + ".");
		}
	}

	static class Messages
	{
		internal static bool Call(object target, string methodName, object value = null)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == methodName && m.GetParameters().Length == (value == null ? 0 : 1))
					{
						m.Invoke(target, value == null ? null : new object[] { value });
						return true;
					}
			return false;
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;
		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return m_gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : Component { return m_gameObject.GetComponents<T>(); }
		public void SendMessage(string methodName, object value = null) { m_gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		bool m_awoken;
		internal bool m_started;

		internal void RunAwake()
		{
			if (m_awoken) return;
			m_awoken = true;
			Messages.Call(this, "Awake");
		}

		public void Invoke(string methodName, float time)
		{
			Frames.s_invokes.Add(new KeyValuePair<float, KeyValuePair<MonoBehaviour, string>>(Time.time + time, new KeyValuePair<MonoBehaviour, string>(this, methodName)));
		}
	}

	/// <summary>The engine's frame loop, driven by the host.</summary>
	public static class Frames
	{
		internal static readonly List<KeyValuePair<float, KeyValuePair<MonoBehaviour, string>>> s_invokes = new List<KeyValuePair<float, KeyValuePair<MonoBehaviour, string>>>();

		/// <summary>One frame: time advances, Start runs once, then Update, LateUpdate and the due Invokes.</summary>
		public static void Step(float deltaTime)
		{
			// The step is not clamped to Time.maximumDeltaTime, unlike Unity.
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += deltaTime;
			foreach (string phase in new[] { "Start", "Update", "LateUpdate" })
				foreach (GameObject go in GameObject.s_all.ToArray())
					foreach (Component c in go.m_components.ToArray())
						if (c is MonoBehaviour mb && mb.enabled && !mb.m_destroyed && go.activeInHierarchy && (phase == "Start") != mb.m_started)
						{
							if (phase == "Start") mb.m_started = true;
							Messages.Call(mb, phase);
						}
			s_invokes.Sort((a, b) => a.Key.CompareTo(b.Key));
			while (s_invokes.Count > 0 && s_invokes[0].Key <= Time.time)
			{
				KeyValuePair<MonoBehaviour, string> call = s_invokes[0].Value;
				s_invokes.RemoveAt(0);
				if (!call.Key.m_destroyed) Messages.Call(call.Key, call.Value);
			}
		}

		public static void Run(float seconds, float deltaTime = 1f / 30f)
		{
			for (float t = 0; t < seconds; t += deltaTime) Step(deltaTime);
		}

		/// <summary>Destroys every object and pending Invoke, as loading an empty scene does.</summary>
		public static void Clear()
		{
			foreach (GameObject go in GameObject.s_all.ToArray()) go.DestroyTree();
			s_invokes.Clear();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> m_children = new List<Transform>();
		Transform m_parent;
		public Vector3 localPosition;

		/// <summary>Reparenting keeps the world position, as in Unity.</summary>
		public Transform parent
		{
			get { return m_parent; }
			set
			{
				Vector3 world = position;
				if (m_parent != null) m_parent.m_children.Remove(this);
				m_parent = value;
				if (value != null) value.m_children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			// Positions simply add up through the parents; rotation and scale, which Unity
			// applies, do not exist here.
			get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
			set { localPosition = m_parent == null ? value : value - m_parent.position; }
		}

		public Transform Find(string childName)
		{
			// Only direct children are matched, by exact name; Unity's Find also accepts a path
			// such as a/b.
			foreach (Transform child in m_children) if (child.gameObject.name == childName) return child;
			return null;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
