/*
 * Tracks five static progress flags, set here (1 and 3) and by other scripts (0, 2, 4), and shows
 * lvlComplete in Update once all are true. SetIndexFood spawns a food item that flies to Mouth and
 * then destroys itself. Ribbon hides earlier ribbons and spawns one that flies to ribbon and
 * stays. An index of -1 does nothing in either.
 */
using UnityEngine;
using System.Collections.Generic;
public class ManagerSceneKittenCare : MonoBehaviour {
	public Transform Mouth,ribbon;
	public GameObject[] FooedItems,RibbonPrefabs;
	int indexFood;
	List <GameObject> foodClone;
	public static bool isPopUp;
	public GameObject lvlComplete;    
		

	List <GameObject> RibbonClone;
	// Use this for initialization
	void Start () {
		 progress = new bool[5];
		RibbonClone = new List<GameObject> ();
	
	}

	// Update is called once per frame
	void Update () {
		foreach (bool done in progress) {
			if (!done) {
				
			return;
			}		
		}
		lvlComplete.SetActive (true);
	}
	public void SetIndexFood(int i){
		if (i == -1) {
						return;		
				}
		AudioHandler.ado.PlayerA(2,false);

		// Item i spawns at (-2, 3 - i, 0); for example, i = 2 spawns at y = 1.
		GameObject go=Instantiate (FooedItems [i], new Vector3 (-2, 3 - i, 0), Quaternion.identity) as GameObject;
		go.transform.GetComponent <FoodMove> ().MoveTo = Mouth;
		go.transform.GetComponent <FoodMove> ().DeActivate();
		progress [1] = true;
	}
	public static bool[] progress;

	public void Ribbon(int i){
		if (i == -1) {
			return;		
		}
		AudioHandler.ado.PlayerA(2,false);
		
	
		progress [3] = true;
		foreach (GameObject clone in RibbonClone) {
			clone.SetActive(false);		
		}
		GameObject go=Instantiate (RibbonPrefabs [i], new Vector3 (-2, 3 - i, 0), Quaternion.identity) as GameObject;
		go.transform.GetComponent <FoodMove> ().MoveTo = ribbon;
		RibbonClone.Add (go);
	}
}
