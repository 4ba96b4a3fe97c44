/*
 * Steps the gel images while the pointer hovers: entry starts a 0.2 s poll that shows gel 1 after
 * 1 s and gel 2 after 2 s, which also hides the tube and sets isDone. Leaving does not stop the
 * poll. GelReset clears the state and disables the object, and GetStart restores gel 0 and the
 * tube.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class GelScript : MonoBehaviour ,IPointerEnterHandler,IPointerExitHandler{
	public GameObject[] gels;
	public bool isDone;
	public GameObject tube;
	float timer;
	bool isInProgress;
	void OnEnable(){
 
		isDone = false;
	}
	// Use this for initialization
	void Start () {
	  
		ActiveManager (0, gels);
		tube.SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void ActiveManager(int ii,GameObject[] goi){
		for (int i = 0; i <= goi.Length-1; i++) {
			if (i != ii) {
				goi[i].SetActive(false);		
			} else {
				goi[i].SetActive(true);
			}
		}
	}
	#region IPointerEnterHandler implementation
	public void OnPointerEnter (PointerEventData eventData)
	{
		print("entered 1");
		// isInProgress stays true until GelReset, so a later entry never starts a second poll.
		if (isInProgress || isDone) {
			return;		
		}
		print("entered"); 
		isInProgress = true;
		timer = Time.time;
		InvokeRepeating ("Invoked", 0, .2f);

	}

	void Invoked(){

		if (Time.time >= timer + 1 && Time.time < timer + 2) {

						ActiveManager (1, gels);
		} else if (Time.time >= timer + 2 && Time.time < timer + 3) {
			ActiveManager(2, gels);
			tube.SetActive (false);
			isDone=true;
		}
	}
	#endregion
	#region IPointerExitHandler implementation
	public void OnPointerExit (PointerEventData eventData)
	{
 
		if (isDone) {
			return;		
		}
	}

	#endregion
	public void GelReset(){
		isDone = false;
		isInProgress = false;
		CancelInvoke ();
		timer = Time.time;
		// With fewer than 23 gels, index 22 matches none of them, so every gel hides.
		ActiveManager (22, gels);
		gameObject.SetActive (false);
	}
	public void GetStart(){
		ActiveManager (0, gels);
		tube.SetActive (true);
	}

	void OnDisable(){
		isDone = false;
	}
	
}
