/*
 * Plays the animator only while the pointer is over the object: speed 0 freezes it at start and on
 * exit, and speed 1 resumes it from the same frame on entry.
 */
using UnityEngine;

using UnityEngine.EventSystems;

public class SteshoSSS : MonoBehaviour ,IPointerEnterHandler,IPointerExitHandler{
	public Animator anim;
	// Use this for initialization
	void Start () {
		anim.speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	#region IPointerEnterHandler implementation
	public void OnPointerEnter (PointerEventData eventData)
	{
		anim.speed = 1;
	}

	#endregion
	#region IPointerExitHandler implementation
	public void OnPointerExit (PointerEventData eventData)
	{
		anim.speed = 0;
	}

	#endregion

}
