/*
 * Runs a dress-up level. Each of three picker methods sets a glasses, shoes or scarf image, plays
 * a sound, spawns a star effect and marks one slot of the static progress array. Update shows the
 * level-complete object once all three slots are true. ActiveManagerCat activates the Menus entry
 * at the given index and hides the rest.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelFiveManager : MonoBehaviour {
	public Sprite[] sGlasses;
	public Sprite[] sShoes;
	public Sprite[] sScarf;
	public GameObject[] Menus;
	public Transform iGlasses,iShoes,iScarf;
	public GameObject starEffect, lvlComplete;
	public static bool isPopUp;
	/// <summary>
	/// Static, so other scripts can read it; Start replaces it with three false flags each time an
	/// instance starts.
	/// </summary>
	public static bool[]progress;
	Color clr;
		// Use this for initialization
		void Start () {
				clr= Color.white;
				clr.a = 1;
				progress= new bool[3];
				// Menus[10] is shown only if the array has at least 11 entries; otherwise every
				// menu is hidden.
				ActiveManagerCat (10);
		}
		
		// Update is called once per frame
		void Update () {
				foreach(bool done in progress){
						if(! done){
								return;
						}
				}
				lvlComplete.SetActive(true);
		}
	public void MenuSelection(int ii){
		
	}	
		public void fSetGlasses(int ii){
						AudioHandler.ado.PlayerA (7, false);
						progress [0] = true;
						iGlasses.GetComponent<Image> ().sprite = sGlasses [ii];
						// clr is opaque white, so the chosen sprite shows untinted even if the
						// Image started transparent.
						iGlasses.GetComponent<Image> ().color = clr;
						Instantiate (starEffect, iGlasses.transform.position, Quaternion.identity);
				}
		public void fSetShoes(int ii){
						AudioHandler.ado.PlayerA (7, false);
						progress [1] = true;
						iShoes.GetComponent<Image> ().sprite = sShoes [ii];
						iShoes.GetComponent<Image> ().color = clr;
						Instantiate (starEffect, iShoes.transform.position, Quaternion.identity);
				}
		public void fSetScarf(int ii){
						AudioHandler.ado.PlayerA (7, false);
						progress [2] = true;
						iScarf.GetComponent<Image> ().sprite = sScarf [ii];
						iScarf.GetComponent<Image> ().color = clr;
						Instantiate (starEffect, iScarf.transform.position, Quaternion.identity);
				}
		public void ActiveManagerCat(int ii){
				
				for(int i = 0; i <= Menus.Length-1;i++){
						if(i != ii){
								Menus[i].SetActive(false);
						}
						else if(i == ii){
								Menus[i].SetActive(true);
						}
				}
		}
}
