// Stand-in for the Unity engine: Object, Component, Behaviour and MonoBehaviour as the game's
// scripts use them. Not Unity's code; written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		static bool Alive (Object o) { return (object)o != null && !o.destroyed; }

		// A destroyed object equals null, as Unity's operators make it.
		public static bool operator == (Object a, Object b) {
			if ((object)b == null) return !Alive (a);
			if ((object)a == null) return !Alive (b);
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return Alive (o); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>
		/// Copies the whole hierarchy with its scripts' fields; a field that points inside the
		/// copied hierarchy points at the copy. The copy is active and runs Awake and OnEnable.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Copy (source, null, map);
			foreach (Object o in map.Values)
				if (o is MonoBehaviour)
					Remap (o, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// The clone is always made active here, while Unity's clone keeps the active state of
			// the object it copies.
			copy.active = false;
			copy.SetActive (true);
			return map [original];
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> map) {
			GameObject g = new GameObject (source.name);
			g.tag = source.tag;
			g.active = source.active;
			g.transform.SetParent (parent, false);
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			map [source] = g;
			map [source.transform] = g.transform;
			foreach (Component c in source.components) {
				if (c is Transform)
					continue;
				// Every field is copied, private ones too, while Unity's Instantiate copies only
				// serialized fields and leaves the rest at their defaults.
				Component k = c.Clone ();
				k.gameObject = g;
				g.components.Add (k);
				map [c] = k;
			}
			foreach (Transform t in source.transform.children)
				Copy (t.gameObject, g.transform, map);
			return g;
		}

		static void Remap (Object o, Dictionary<Object, Object> map) {
			for (Type t = o.GetType (); t != typeof (MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue (o);
					Array a = v as Array;
					if (a != null) {
						a = (Array)a.Clone ();
						for (int i = 0; i < a.Length; i++)
							a.SetValue (Mapped (a.GetValue (i), map), i);
						f.SetValue (o, a);
					} else {
						f.SetValue (o, Mapped (v, map));
					}
				}
		}

		static object Mapped (object v, Dictionary<Object, Object> map) {
			Object o = v as Object, copy;
			return (object)o != null && map.TryGetValue (o, out copy) ? copy : v;
		}

		/// <summary>
		/// Takes the object and its children out of the scene at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			// Only a GameObject can be destroyed here: a Component fails the cast, where Unity
			// would remove just that component.
			Engine.doomed.Add ((GameObject)obj);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		/// <summary>
		/// Inactive parents are searched too in this stub, while Unity's default skips components
		/// on inactive objects.
		/// </summary>
		public T GetComponentInParent<T> () {
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T> ();
				if (c != null)
					return c;
			}
			return default (T);
		}

		internal virtual Component Clone () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		internal void Activate (bool on) {
			if (on && !awoken) {
				awoken = true;
				Message ("Awake");
			}
			if (enabled)
				Message (on ? "OnEnable" : "OnDisable");
			if (!on)
				Engine.routines.RemoveAll (r => ReferenceEquals (r.owner, this));
		}

		/// <summary>
		/// Calls the script's method of that name, private too, as the engine's messages do.
		/// </summary>
		internal void Message (string method) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				Engine.Call (() => m.Invoke (this, null));
		}

		internal override Component Clone () {
			MonoBehaviour b = (MonoBehaviour)base.Clone ();
			b.awoken = b.started = false;
			return b;
		}

		public void Invoke (string methodName, float time) {
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add (new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName = null) {
			Engine.invokes.RemoveAll (i => ReferenceEquals (i.owner, this) && (methodName == null || i.method == methodName));
		}

		/// <summary>
		/// Returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Engine.Step (new Engine.Routine { owner = this, body = routine });
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}
}
