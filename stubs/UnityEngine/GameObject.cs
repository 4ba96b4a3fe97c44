// Stand-in for the Unity engine: GameObject, Transform and RectTransform as the game's scripts use
// them. Not Unity's code; written from the scripts' calls.
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		/// <summary>
		/// A new object is active and in the scene; its transform is a RectTransform.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			// Every object gets a RectTransform in this stub, while a GameObject made with new in
			// Unity gets a plain Transform.
			transform = new RectTransform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Toggle (!was);
		}

		// Runs Awake (once) and OnEnable, or OnDisable, on this object and the children it carries along.
		internal void Toggle (bool on) {
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b)
					b.Activate (on);
			foreach (Transform t in transform.children.ToArray ())
				if (t.gameObject.active)
					t.gameObject.Toggle (on);
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b && activeInHierarchy)
				b.Activate (true);
			return c;
		}

		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		/// <summary>
		/// A name is matched whole here, while Unity reads a name with slashes as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.scene.Find (g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.scene.FindAll (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		/// <summary>
		/// A message that no script takes is passed over silently here, while Unity's default
		/// options log an error.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b)
					b.Message (methodName);
		}
	}

	public class Transform : Component {
		Transform parentT;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent { get { return parentT; } }
		public Transform root { get { return parentT == null ? this : parentT.root; } }

		public Vector3 position {
			get { return parentT == null ? localPosition : parentT.rotation * Vector3.Scale (parentT.lossyScale, localPosition) + parentT.position; }
			set {
				if (parentT == null) {
					localPosition = value;
					return;
				}
				Vector3 p = Quaternion.Inverse (parentT.rotation) * (value - parentT.position), s = parentT.lossyScale;
				localPosition = new Vector3 (p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}

		public Quaternion rotation {
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value; }
		}

		public Vector3 eulerAngles { set { rotation = Quaternion.Euler (value); } }

		public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale (parentT.lossyScale, localScale); } }

		public void SetParent (Transform p, bool worldPositionStays = true) {
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (parentT != null)
				parentT.children.Remove (this);
			parentT = p;
			if (p != null)
				p.children.Add (this);
			if (worldPositionStays) {
				position = pos;
				rotation = rot;
			}
		}

		public void SetAsLastSibling () {
			if (parentT == null)
				return;
			parentT.children.Remove (this);
			parentT.children.Add (this);
		}

		/// <summary>
		/// The child of that name, active or not.
		/// </summary>
		public Transform Find (string n) {
			return children.Find (t => t.gameObject.name == n);
		}
	}

	public class RectTransform : Transform {
	}
}
