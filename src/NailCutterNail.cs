using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NailCutterNail : MonoBehaviour,IPointerEnterHandler {

	public Animator anim;
	bool goOn;
	Vector3 ori;
	NailCutterScript ncs;
	// Use this for initialization
	void Start () {
		goOn = false;
		ori = transform.position;
		ncs = transform.GetComponentInParent <NailCutterScript> ();
	}
	
	void Update () {
		if (!goOn) {
						return;		
				}
		// Lerping toward a point 2 units below the current position moves the nail 2·3·deltaTime
		// per frame, which is 6 units per second downward.
		transform.position = Vector3.Lerp (transform.position, transform.position - new Vector3 (0, 2, 0), 3 * Time.deltaTime);
				
	}

	#region IPointerEnterHandler implementation
	/// <summary>
	/// The first entry calls Progress, and the nail hides after 0.9 s. Later entries count nothing.
	/// </summary>
	public void OnPointerEnter (PointerEventData eventData)
	{
		if (goOn) {
			return;
		}
		goOn = true;
		Invoke ("Entered", .9f);
		ncs.Progress ();

	}
	void Entered(){
		gameObject.SetActive (false);
	}
	
	#endregion

	void OnDisable(){
		transform.position = ori;
	}
}
