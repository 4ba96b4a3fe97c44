/*
 * Runs a room-decorating level. Each Set method plays a sound, puts the given sprite on one room
 * part's Image and marks one of the ten static progress flags. Flags 0 to 4 are set here, and
 * flags 5 to 9 come from PopUpManager's board handlers. Update shows lvlComplete once all ten are
 * true.
 */
using UnityEngine;
using UnityEngine.UI;
public class RoomManager : MonoBehaviour {
		public  Transform LampCoverLeft,LampCOverRight,curtains,carpet,wall,hanging;
		public GameObject particleEE,lvlComplete;
		public GameObject[] Menu;
		/// <summary>
		/// Shared with PopUpManager; Start recreates it with all flags false, so the level counts
		/// afresh each time this object starts.
		/// </summary>
		public static bool []progress;
		// Use this for initialization
		void Start () {
				progress = new bool[10];
				ActiveManagerCat (0);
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
		public void SetSprite(Sprite sprt){
				AudioHandler.ado.PlayerA (8);
				progress [4] = true;

				Image im1 = LampCoverLeft.GetComponent<Image>();
				// A missing Image skips only the sprite change; the particle effect and the
				// progress flag still happen.
				if(im1)
						im1.sprite = sprt;
				Instantiate(particleEE,LampCoverLeft.position,Quaternion.identity);
				Image im2 = LampCOverRight.GetComponent<Image>();
				if(im2)
						im2.sprite = sprt;
				Instantiate(particleEE,LampCOverRight.position,Quaternion.identity);
		}
		public void SetCurtain(Sprite sprt){
				AudioHandler.ado.PlayerA (6);
				progress [0] = true;
				Image im1 = curtains.GetComponent<Image>();
				if(im1)
						im1.sprite = sprt;

		}
		public void SetCarpet(Sprite sprt){
				AudioHandler.ado.PlayerA (6);
				progress [1] = true;
				Image im2 = carpet.GetComponent<Image>();
				if(im2)
						im2.sprite = sprt;
		}
		public void SetWall(Sprite sprt){
				AudioHandler.ado.PlayerA (6);
				progress [2] = true;
				Image im2 = wall.GetComponent<Image>();
				if(im2)
						im2.sprite = sprt;
		}
		public void SetHanging(Sprite sprt){
				AudioHandler.ado.PlayerA (6);
				progress [3] = true;
				Image im2 = hanging.GetComponent<Image>();
				if(im2)
						im2.sprite = sprt;
		}
		public void ActiveManagerCat(int ii){
				
				for(int i = 0; i <= Menu.Length-1;i++){
						if(i != ii){
								Menu[i].SetActive(false);
						}
						else if(i == ii){
								Menu[i].SetActive(true);
						}
				}
		}
}
