/*
 * Times how long the pointer stays on the comb and steps the parent CombManager's cat and bar
 * images by that time, finishing after 4 s by calling CombManager.Start2. Leaving stops the
 * polling and sound, and the next entry resets the start time, so progress restarts from zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class CombScript : MonoBehaviour ,IPointerEnterHandler,IPointerExitHandler{
	float timer;
	CombManager cm;
	bool done;
		// Use this for initialization
	void Start () {
		done = false;
		 cm=transform.GetComponentInParent <CombManager> ();
		timer = 0;
	}

	#region IPointerEnterHandler implementation
	public void OnPointerEnter (PointerEventData eventData)
	{
		timer = Time.time;
		InvokeRepeating("Handle",0,.018f);
		AudioHandler.ado.PlayerA (19, true);
	}
	void Handle(){
		print ("mememe");
		if (done) {
			return;		
		}
		// Handle runs every 0.018 s. Entering at time 10 shows cat 1 and bar 0 from 11.5 until 13,
		// then cat 2 and bar 1 until 14.
		if (Time.time >= timer + 1.5f && Time.time < timer + 3) {
						cm.ActiveManagerCat (1);
						cm.ActiveManagerBars (0);
			print("1");
				}
		if (Time.time >= timer + 3 && Time.time < timer + 4) {
			cm.ActiveManagerCat(2);
			cm.ActiveManagerBars (1);
			print("2");
																										
				}
		if (Time.time >= timer + 4) {
			cm.ActiveManagerCat(3);
			cm.ActiveManagerBars (2);

			// done freezes the stages; DeActive finishes 0.9 s later, even if the pointer leaves.
			done=true;
			Invoke("DeActive",.9f);
			print("3");
		}
		print ("mememeComplete");
		
	}
	#endregion
	#region IPointerExitHandler implementation
	public void OnPointerExit (PointerEventData eventData)
	{
		CancelInvoke ("Handle");
		AudioHandler.ado.StopA ();
	}
	#endregion

	void DeActive(){
		done = false;
		CancelInvoke();
		AudioHandler.ado.StopA ();
		cm.Start2 ();
		}
}
