/*
 * Takes a drop of the filled syringe and runs a timed chain: the syringe's reverse fill animation,
 * the centrifuge spin after 1.5 s, then after 2 s more the default pose, popup, sound and progress
 * flag, then after 3 s more the syringe hides and img takes spriteE.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Centrifuge : MonoBehaviour ,IDropHandler,IPointerClickHandler{

	public Animator animSelf;
	public Animator animInjection;
	public GameObject PopUp;
	public Sprite spriteE;
	public Image img;

	// Use this for initialization
	void Start () {
		animSelf = transform.GetComponent<Animator>();
	
	}
	#region IDropHandler implementation

	public void OnDrop (PointerEventData eventData)
	{
		if (!InjectionScript.isFilled) {
			return;		
			}
		animInjection.gameObject.SetActive (true);
		animInjection.Play ("InjetionFillReverse");
		Invoke ("Stop11", 1.5f);
		// Clearing the static flag here means later drops do nothing until isFilled is set true
		// again.
		InjectionScript.isFilled = false;
	}

	#endregion
	#region IPointerClickHandler implementation

	public void OnPointerClick (PointerEventData eventData)
	{
	

	}

	#endregion
	
	public void Stop11(){
		animSelf.Play ("Centrifuge");
		Invoke ("Stop22", 2);
		
	}
	public void Stop22(){
		
		animSelf.Play ("default");
		
		if (PopUp) {
			PopUp.SetActive (true);		
		}

		AudioHandler.ado.PlayerA (5, false);
		Invoke ("dedede", 3);
		SceneManager.progress [1] = true;
	}

	void dedede(){
		animInjection.gameObject.SetActive (false);
		img.sprite = spriteE;
		
		PopUp.SetActive (false);

	}
}
