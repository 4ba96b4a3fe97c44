/*
 * Every pointer exit plays a sound. If the pointer stayed at least 0.02 s, the whisker hides, its
 * straight counterpart shows, and the parent WhiskerManager's Index rises by one.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class WhiskerScript : MonoBehaviour ,IPointerEnterHandler,IPointerExitHandler{
	public GameObject counterPartStraight;
	
	WhiskerManager wm;
	float timer;

	public void Start () {
		gameObject.SetActive (true);
		counterPartStraight.SetActive (false);
		wm = transform.GetComponentInParent <WhiskerManager> ();
	}
	void OnEnable(){
		gameObject.SetActive (true);
		counterPartStraight.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	
	}
	#region IPointerEnterHandler implementation
	public void OnPointerEnter (PointerEventData eventData)
	{
		timer = Time.time + .02f;
		
	}
	#endregion
	#region IPointerExitHandler implementation
	public void OnPointerExit (PointerEventData eventData)
	{
		AudioHandler.ado.PlayerA (16, false);
		if (Time.time >= timer) {
			counterPartStraight.SetActive (true);
			gameObject.SetActive (false);		
			// wm comes from Start; with no parent WhiskerManager the swap still happens, but
			// nothing is counted.
			if(wm==null){return;};
			wm.Index+=1;
			wm.UpdateBars ();
		}
		
	}
	#endregion
}
