using UnityEngine;

/// <summary>
/// Diaper pop-up that DropMe spawns for the kitten iD. It marks that kitten changed, and hides
/// itself once the scene's pop-up flag is cleared.
/// </summary>
public class DiaperScript : MonoBehaviour {

	public Transform iD;

	// iD is set by DropMe right after Instantiate, so it is read here and not in Awake.
	void Start () {
		iD.GetComponent<KittenAnimation> ().DP = true;
	}

	void Update () {
		if (!ManagerScript.whilePopUp)
			gameObject.SetActive (false);
	}
}
