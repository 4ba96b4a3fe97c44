/*
 * Counts whisker strokes that WhiskerScript children add to Index. Each even Index shows bar
 * Index/2. At 6 or more it plays the finish, sets ManagerSceneKittenCare.progress[2] and hides
 * after 1.4 s. Start calls each WhiskerScript's Start to reset it.
 */
using UnityEngine;

public class WhiskerManager : MonoBehaviour {

	public int Index;
	public GameObject[] bars;
	public WhiskerScript[] ws;

	void Awake(){
	}
	// Use this for initialization
	void Start () {
		foreach(WhiskerScript i in ws){
			i.Start();		
		}
		AudioHandler.ado.PlayerA (13, false);
	}
	
	// Update is called once per frame
	void Update () {
		if (!ManagerSceneKittenCare.isPopUp) {
						gameObject.SetActive(false);		
				}
	}

	public void UpdateBars(){

		// For example, Index 4 shows bar 2, while odd counts leave the current bar as it is.
		if (Index%2==0) {
						int ii = Index/2;
						ActiveManager (ii, bars);		
				} 
		if(Index>=6){
			Invoke("DeActive",1.4f);

			AudioHandler.ado.AnimateA(0);
			AudioHandler.ado.PlayerA(12,false);
			ManagerSceneKittenCare.progress [2] = true;

			}

	}

	public void ActiveManager(int ii,GameObject[] go){
		for (int i = 0; i <= go.Length-1; i++) {
						if (i != ii) {
								go[i].SetActive(false);		
						}
						else {
								go[i].SetActive(true);		
						}
				}
	}

	void DeActive(){
		gameObject.SetActive(false);
	}
}
