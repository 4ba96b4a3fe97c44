using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The juicer's drop target in scene 6, on the object named JuicerBase. Any fruit but the Glass
/// fills it; DropMe calls Sipping when the Glass reaches the kitten while it is full.
/// </summary>
public class JuiceMakerDropMe : MonoBehaviour, IDropHandler {

	public static bool isFilled;
	public Animator kitten;

	// Reset on each scene start because static values outlive the scene.
	void Start () {
		isFilled = false;
	}

	public void OnDrop (PointerEventData data) {
		if (DragMeSolo.go.name == "Glass")
			return;
		isFilled = true;
		GetComponent<Animator> ().Play ("Juicing");
	}

	public void Sipping () {
		kitten.Play ("Sipping");
	}
}
