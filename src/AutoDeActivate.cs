using UnityEngine;

/// <summary>
/// Outside level 5 it loops one of the first two clips, marks progress[0], and hides itself after
/// tim seconds. In level 5, Update hides it once LevelFiveManager.isPopUp is false.
/// </summary>
public class AutoDeActivate : MonoBehaviour {

	public AudioClip[] adoo;
	public float tim=30;
	// Use this for initialization
	void Start () {
		if (Application.loadedLevel == 5) { return; }
		// Integer Random.Range excludes the max, so clipIndex is 0 or 1, and adoo needs at
		// least two clips.
		int clipIndex = Random.Range (0, 2);
		audio.clip = adoo[clipIndex];
		audio.Play();
		audio.loop = true;
		ManagerSceneKittenCare.progress [0] = true;
		Invoke ("DeUpdate", tim);

	}
	void OnEnable(){
		if (Application.loadedLevel == 5) { return; }
		int clipIndex = Random.Range (0, 2);
		audio.clip = adoo [clipIndex];
		audio.Play ();
		audio.loop = true;
		ManagerSceneKittenCare.progress [0] = true;

		Invoke ("DeUpdate", tim);

	}

	void Update () {
		if (Application.loadedLevel == 5) {
			if (!LevelFiveManager.isPopUp) {
				gameObject.SetActive (false);
			}

		}	
	}

	void DeUpdate(){
		gameObject.SetActive (false);
		}
}
