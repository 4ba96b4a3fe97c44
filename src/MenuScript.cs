using UnityEngine;
using System.Collections;

public class MenuScript : MonoBehaviour {

	/// <summary>
	/// splashShown is static and becomes true on the first Start, so the splash shows only on the
	/// first load of level 0 in a session.
	/// </summary>
	public static bool splashShown;
	public GameObject splsh;
	// Use this for initialization
	void Awake () {
		if (Application.loadedLevel == 0) {
						if (!splashShown) {
								splsh.SetActive (true);		
						} else {
								splsh.SetActive (false);		
						}
				}
	}
	void Start () {

		splashShown = true;

		// Ads are skipped when the stored "Ads" value is 100. Otherwise an interstitial is cached
		// and shown at once.
		if (Application.loadedLevel == 0 && PlayerPrefs.GetInt ("Ads") != 100) {
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);

			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadLevelNumber(int ii){

		Application.LoadLevel (ii);


		// Starts the large Android activity indicator while the new level loads.
		StartCoroutine (Load ());
	}

	/// <summary>
	/// This loops until its coroutine is stopped, logging every 0.5 s.
	/// </summary>
	public static IEnumerator Printer() {  
		while (true) {
			Debug.Log ("Called Static");
			yield return new WaitForSeconds (0.5f);

		}
	}

	IEnumerator Load(){
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (0);

	}
}
