// Stand-in for the Unity engine's player loop: the scene, frames, invokes, coroutines, destroys and
// the EventSystem's pointer events. Not Unity's code; the host (the example, the tests) calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine {
	public static class Engine {
		internal class Invocation {
			public MonoBehaviour owner;
			public string method;
			public float due, rate;
		}

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float due;
			public int frame;
			public bool endOfFrame;
		}

		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<GameObject> doomed = new List<GameObject> ();
		internal static List<Invocation> invokes = new List<Invocation> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static bool loading;
		static int frame;

		/// <summary>
		/// One frame: time advances, then Start, Update, due invokes, coroutines, the end of the
		/// frame, a level load and destroys.
		/// </summary>
		public static void Frame () {
			frame++;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject g in scene.ToArray ())
				foreach (Component c in g.components)
					if (c is MonoBehaviour b)
						scripts.Add (b);
			foreach (MonoBehaviour b in scripts)
				if (Runs (b) && !b.started) {
					b.started = true;
					b.Message ("Start");
				}
			foreach (MonoBehaviour b in scripts)
				if (Runs (b) && b.started)
					b.Message ("Update");
			foreach (Invocation i in invokes.ToArray ())
				if (Time.time >= i.due && invokes.Contains (i)) {
					if (i.rate > 0)
						i.due += i.rate;
					else
						invokes.Remove (i);
					i.owner.Message (i.method);
				}
			foreach (Routine r in routines.ToArray ())
				if (!r.endOfFrame && r.frame < frame && Time.time >= r.due && routines.Remove (r))
					Step (r);
			foreach (Routine r in routines.ToArray ())
				if (r.endOfFrame && routines.Remove (r))
					Step (r);
			if (loading) {
				loading = false;
				doomed.AddRange (scene);
			}
			foreach (GameObject g in doomed.ToArray ())
				Kill (g);
			doomed.Clear ();
		}

		/// <summary>
		/// Runs frames for that many seconds.
		/// </summary>
		public static void Run (float seconds) {
			float end = Time.time + seconds;
			while (Time.time < end)
				Frame ();
		}

		/// <summary>
		/// A drag as the EventSystem sends it: OnBeginDrag and OnDrag on the source, a frame, OnDrop
		/// on the target, OnEndDrag on the source.
		/// </summary>
		public static void Drag (GameObject source, GameObject target) {
			PointerEventData data = new PointerEventData { position = Input.mousePosition, pointerEnter = target };
			Send<IBeginDragHandler> (source, h => h.OnBeginDrag (data));
			Send<IDragHandler> (source, h => h.OnDrag (data));
			Frame ();
			Send<IDropHandler> (target, h => h.OnDrop (data));
			Send<IEndDragHandler> (source, h => h.OnEndDrag (data));
		}

		/// <summary>
		/// Sends an event to each of the object's scripts that handles it.
		/// </summary>
		public static void Send<T> (GameObject target, Action<T> call) {
			foreach (Component c in target.components.ToArray ())
				if (c is T h)
					Call (() => call (h));
		}

		// A script's exception is logged and the frame goes on, as in Unity.
		internal static void Call (Action call) {
			try {
				call ();
			} catch (Exception e) {
				Debug.Log (e is TargetInvocationException ? e.InnerException : e);
			}
		}

		static bool Runs (MonoBehaviour b) {
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void Step (Routine r) {
			bool more = false;
			Call (() => more = r.body.MoveNext ());
			if (!more || r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
				return;
			object y = r.body.Current;
			WaitForSeconds w = y as WaitForSeconds;
			r.endOfFrame = y is WaitForEndOfFrame;
			r.due = Time.time + (w == null ? 0 : w.seconds);
			r.frame = frame;
			routines.Add (r);
		}

		static void Kill (GameObject g) {
			if (g.destroyed)
				return;
			if (g.activeInHierarchy)
				g.Toggle (false);
			g.transform.SetParent (null, false);
			Forget (g);
		}

		static void Forget (GameObject g) {
			g.destroyed = true;
			scene.Remove (g);
			foreach (Component c in g.components) {
				c.destroyed = true;
				invokes.RemoveAll (i => ReferenceEquals (i.owner, c));
				routines.RemoveAll (r => ReferenceEquals (r.owner, c));
			}
			foreach (Transform t in g.transform.children)
				Forget (t.gameObject);
		}
	}
}
