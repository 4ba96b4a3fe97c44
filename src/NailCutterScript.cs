/*
 * Counts the nail cuts reported by NailCutterNail and shows bar number count. At four or more it
 * plays the finishing animation and sound, sets SceneManager.progress[3] and hides itself after
 * 1.4 s. It also hides whenever SceneManager.isPopUp is false.
 */
using UnityEngine;

public class NailCutterScript : MonoBehaviour {
	public GameObject[] bars;
	public GameObject[] nails;
	int count=0;

	// Use this for initialization
	void Start () {
		 foreach(GameObject nail in nails) {
			nail.SetActive(true);		
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (!SceneManager.isPopUp) {
			gameObject.SetActive(false);		
		}
	}

	public void Progress(){
		count++;
		ActiveManager (count, bars);
		if (count >= 4) {
			Invoke("DeActive",1.4f);


			AudioHandler.ado.AnimateA(0,new Vector3(0,0,0));

			AudioHandler.ado.PlayerA(12,false);
							SceneManager.progress [3] =true ;


		
		}

	}
	
	public void ActiveManager(int ii,GameObject[] goi){
		for (int i = 0; i <= goi.Length-1; i++) {
			if (i != ii) {
				goi[i].SetActive(false);		
			}
			else {
				goi[i].SetActive(true);		
			}
		}
	}

	void DeActive(){
		
		AudioHandler.ado.AnimateA (1, new Vector3 (.43f,-1.54f,0));
		gameObject.SetActive(false);
	}
}
