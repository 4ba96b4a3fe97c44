// Stand-in for Unity's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems): nothing
// draws; the host sends the pointer events (Engine.Drag, Engine.Send). Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = Color.white;
		public bool preserveAspect;

		/// <summary>
		/// Nothing draws, so the alpha is taken at once.
		/// </summary>
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) { color.a = alpha; }
	}

	/// <summary>
	/// This Button handles no pointer event, so a click sent through Engine.Send never reaches
	/// onClick, unlike Unity's Button; only calling onClick.Invoke runs the listeners.
	/// </summary>
	public class Button : Behaviour {
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent {
			List<Action> calls = new List<Action> ();

			public void AddListener (Action call) { calls.Add (call); }

			public void Invoke () {
				foreach (Action call in calls)
					call ();
			}
		}
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData {
		public Vector2 position;
		public GameObject pointerEnter;
		public Camera pressEventCamera;
	}

	public interface IEventSystemHandler { }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter (PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit (PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown (PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp (PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick (PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag (PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag (PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag (PointerEventData eventData); }
	public interface IDropHandler : IEventSystemHandler { void OnDrop (PointerEventData eventData); }
}
