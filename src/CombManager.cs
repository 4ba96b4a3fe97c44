using UnityEngine;

public class CombManager : MonoBehaviour {
	public GameObject[] go;
	public GameObject[] bars;

	// Use this for initialization
	void Start () {
		AudioHandler.ado.PlayerA (13, false);
		ActiveManagerCat (0);
		// Index 10 hides every bar when bars has ten or fewer entries.
		ActiveManagerBars(10);
	}
	
	// Update is called once per frame
	void Update () {
		// isPopUp is false once a new drag begins: the stage hides, back at cat 0, and counts nothing.
		if (!ManagerSceneKittenCare.isPopUp) {
						DeActive();		
				}
	}
	public void Start2(){
		Invoke("DeActive",1.4f);

		AudioHandler.ado.AnimateA(0);

		AudioHandler.ado.PlayerA(12,false);
		ManagerSceneKittenCare.progress [4] = true;

	}

	public void ActiveManagerCat(int ii){
		for (int i = 0; i <= go.Length-1; i++) {
					if (i != ii) {
						go[i].SetActive(false);		
					}
					else if(i==ii){
						go[i].SetActive(true);		
					}
				}

	}

	public void ActiveManagerBars(int ii){
		for (int i = 0; i <= bars.Length-1; i++) {
			if (i != ii) {
				bars[i].SetActive(false);		
			}
			else if(i==ii) {
				bars[i].SetActive(true);		
			}
		}
		
	}

	/// <summary>
	/// Returns to the first cat frame with no bars, so the stage starts fresh when reopened.
	/// </summary>
	void DeActive(){
		ActiveManagerCat (0);
		ActiveManagerBars (10);
		gameObject.SetActive(false);
	}
}
