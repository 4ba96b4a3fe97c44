/*
 * A stain on the cream pop-up that fades on hover. One second later it removes itself and counts
 * toward the pop-up's total of cleared stains.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Stain : MonoBehaviour , IPointerEnterHandler
{
	float time = 0f;
	int i = 0;
	PopUpCream pp;
	void Start () {
			pp = transform.root.GetComponent<PopUpCream>();
	}
	public void OnPointerEnter(PointerEventData eventData)
	{
		time += Time.deltaTime;
		transform.GetComponent<Image> ().CrossFadeAlpha (time,1f, false);
        AudioHandler.ado.PlayerA(4);
		Invoke ("des", 1f);
	}
	void des()
	{
		pp.i++;
		Destroy (this.gameObject);
		// Destroy takes effect at the end of the frame, so transform.root can still be used here.
		// The third cleared stain hides the whole pop-up.
		if(pp.i >= 3)
		{
            transform.root.gameObject.SetActive(false);
            AudioHandler.ado.PlayerA(12);
            AudioHandler.ado.AnimateA(0);
        }
	}

}
