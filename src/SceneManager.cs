/*
 * Each frame shows nonBlur or blur depending on GelScript.isDone. It then shows lvlComplete once
 * all four static progress flags are true, with Centrifuge setting flag 1 and NailCutterScript
 * setting flag 3.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {
	public static bool isPopUp = true;
	public GameObject blur, nonBlur;
	public GameObject lvlComplete;
	public GelScript gs;
	// Use this for initialization
	void Start () {
		progress = new bool[4];
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gs.isDone) {
			nonBlur.SetActive(true);	
			blur.SetActive (false);	
		} else {
			blur.SetActive(true);	
			nonBlur.SetActive (false);	
		} foreach (bool done in progress) {
			if (!done) {
				
				return;
			}		
		}
	lvlComplete.SetActive (true);
	}
	public static bool[] progress;
}
