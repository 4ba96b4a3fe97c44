/*
 * Plays a sound on start, shows its sprite after 2.55 seconds, and loads scene 0 after 5 seconds
 * with the activity indicator started.
 */
using UnityEngine;
using System.Collections;
public class LevelCompletePopUp : MonoBehaviour {
		// Use this for initialization
		void Start () {
				AudioHandler.ado.PlayerA (13);
				// Invoke finds methods by name, so GoMain and Display must keep these names.
				Invoke ("GoMain", 5);
				Invoke ("Display", 2.55f);
		}
	
	// Update is called once per frame
	void Update () {
	
	}
		void Display(){
				transform.GetComponent<SpriteRenderer> ().enabled = true;
		}
		void GoMain(){

				StartCoroutine (Load ());

				Application.LoadLevel (0);
		}
		IEnumerator Load(){

				Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
				Handheld.StartActivityIndicator ();
		
				yield return new WaitForSeconds (0.0f);
		}
}
