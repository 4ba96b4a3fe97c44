/*
 * On each enable, clears the static isFilled and caches the syringe from DragMe.go. One second
 * later it sets isFilled, gives the syringe the full sprite and disables itself. While active and
 * isFilled is false, Update keeps the empty sprite on the syringe.
 */
using UnityEngine;
using UnityEngine.UI;

public class InjectionScript : MonoBehaviour {

	public Sprite sprtFull,sprtEmpty;
	public static bool isFilled ;
	public Animator centrifugeAnim;
	Vector3 position;
	GameObject syringe;
	// Use this for initialization
	void Start () {
	
	}

	
	void OnEnable () {
		isFilled = false;
		syringe = DragMe.go;
		position = transform.position;
		Invoke ("MoveToParent", 1);
		
	}
	public void MoveToParent(){
		isFilled = true;
		syringe.GetComponent<Image> ().sprite = sprtFull;
		
		gameObject.SetActive (false);
	}
	
	void DeActive(){
		gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	if (!isFilled) {
			syringe.GetComponent<Image> ().sprite = sprtEmpty;		
			}	
	}
}
