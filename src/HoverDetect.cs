/*
 * Once the GelScript on gs is done, a mouse entry shows ppp, plays a sound, resets that GelScript,
 * schedules ppp to hide after 3 s and hides the parent object.
 */
using UnityEngine;

public class HoverDetect : MonoBehaviour {

	public GameObject gs;
	public GameObject ppp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseEnter(){
		if (!gs.transform.GetComponent<GelScript> ().isDone) {
			return;		
		}
		ppp.SetActive (true);	
		AudioHandler.ado.PlayerA (0, false);
		gs.transform.GetComponent<GelScript> ().GelReset ();

		Invoke("dddd",3);
		transform.parent.gameObject.SetActive (false);
	}
	void dddd(){
		ppp.SetActive (false);

	}
}
