/*
 * Drives a drawing-board editor. fIndexBoard picks one of the DrawingBoards, opens the editing
 * canvas and fills each layer (frame, animal, splatter, silhouette, background colour) with its
 * first option. The fButton handlers then swap one layer on both the preview images and the chosen
 * board, and each sets one slot from 5 to 9 of RoomManager.progress, so that array must already
 * exist. fSetxtureSave hides the canvas and, at the end of the next frame, copies a screen region
 * into tex[0] and shows it as a sprite on iArtBoard.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class PopUpManager : MonoBehaviour {
		public GameObject[] bMenus;
		public Transform[] DrawingBoards;
		public float a, b;
		public Color[] color;
		public Texture2D test;
		public Sprite[] sSplatter,sAnimal,sSilhoutte,sFrames;
		public Image iFrame,iAnimal,iSilhoutte,iBoard, iSplatter,iArtBoard;
		public Texture2D[] tex;
		public GameObject BoardCanvas, kittenBoardButtons;
		/// <summary>
		/// Index into DrawingBoards set by fIndexBoard; it is zero until then, so the layer
		/// handlers act on the first board if called earlier.
		/// </summary>
		int indexBoard;
		// Use this for initialization
		void Start () {
	
				// Replaces any inspector-assigned array. Sizes follow the screen: on a 1000x800
				// screen tex[0] is 990x320 and the others are 800x320.
				tex = new Texture2D[4];

			
				tex[0] = new Texture2D ((int)(Screen.width * 0.99f), (int)(Screen.height * 0.4f));
				tex[1] = new Texture2D ((int)(Screen.width * 0.8f), (int)(Screen.height * 0.4f));
				tex[2] = new Texture2D ((int)(Screen.width * 0.8f), (int)(Screen.height * 0.4f));
				tex[3] = new Texture2D ((int)(Screen.width * 0.8f), (int)(Screen.height * 0.4f));
		}
	
	// Update is called once per frame
	void Update () {
	
	}
		public void fButtonMain(int ii){
				ActiveManager (ii,bMenus);
		}	
		/// <summary>
		/// Activates goi[ii] and deactivates every other entry; an ii outside the array leaves all
		/// of them inactive.
		/// </summary>
		public void ActiveManager(int ii,GameObject[] goi){
				for(int i = 0; i <= goi.Length-1;i++){
						if(i != ii){
								goi[i].SetActive(false);
						}
						else{
								goi[i].SetActive(true);
						}
				}
		}
		public void fButtonBoardColor(int ii){
				RoomManager.progress [5] = true;
				// Forces the stored colour to be opaque, so a palette entry saved with zero alpha
				// still shows; the change stays in the array.
				color [ii].a = 1;
				iBoard.color = color[ii];
				// Find looks up a direct child by name, so each board needs children named WB,
				// silhoutes, splatter, animal and frame.
				DrawingBoards[indexBoard].Find("WB").GetComponent<Image>().color = color[ii];
				DrawingBoards [indexBoard].Find ("WB").GetComponent<Image> ().enabled = true;
				
		}
		public void fButtonSheet(int ii){
				RoomManager.progress [6] = true;
				// fButtonSheet draws from sAnimal and fButtonAnimal from sSilhoutte; fIndexBoard
				// pairs them the same way.
				iSilhoutte.sprite = sAnimal [ii];
				DrawingBoards [indexBoard].Find ("silhoutes").GetComponent<Image> ().sprite = sAnimal [ii];
				DrawingBoards [indexBoard].Find ("silhoutes").GetComponent<Image> ().enabled = true;
		}
		public void fButtonSplatter(int ii){
				RoomManager.progress [7] = true;
				iSplatter.sprite = sSplatter [ii];
				DrawingBoards [indexBoard].Find ("splatter").GetComponent<Image> ().sprite = sSplatter [ii];
				DrawingBoards [indexBoard].Find ("splatter").GetComponent<Image> ().enabled = true;
		}
		public void fButtonAnimal(int ii){
				RoomManager.progress [8] = true;
				iAnimal.sprite = sSilhoutte [ii];
				DrawingBoards [indexBoard].Find ("animal").GetComponent<Image> ().sprite = sSilhoutte [ii];
				DrawingBoards [indexBoard].Find ("animal").GetComponent<Image> ().enabled = true;
		}
		public void fButtonFrames(int ii){
				RoomManager.progress [9] = true;
				iFrame.sprite = sFrames [ii];
				DrawingBoards [indexBoard].Find ("frame").GetComponent<Image> ().sprite = sFrames [ii];
				DrawingBoards [indexBoard].Find ("frame").GetComponent<Image> ().enabled = true;
		}
		public void fSetxtureSave(){
				BoardCanvas.SetActive(false);
				StartCoroutine(SaveBoard());
		}
		IEnumerator SaveBoard(){

				// ReadPixels must run after rendering finishes, hence the wait for the end of the
				// frame; the canvas hidden just before is then absent from the capture.
				yield return new WaitForEndOfFrame();
				// Reads a region starting 6% in from the left and halfway up, 94% wide and 38%
				// tall, into tex[0] at its origin; on a 1000x800 screen that is 940x304 pixels
				// into a 990x320 texture.
				tex[0].ReadPixels( new Rect(Screen.width * 0.06f, Screen.height * 0.5f, Screen.width * 0.94f, Screen.height * 0.38f), 0, 0 );
				// Apply uploads the read pixels so the sprite displays them.
				tex[0].Apply();


				// The sprite covers the whole texture, including any part the read region did not
				// fill, with its pivot at the centre.
				Sprite sp = Sprite.Create(tex[0],new Rect(0,0,tex[0].width, tex[0].height),new Vector2(0.5f,0.5f));

				iArtBoard.sprite= sp;
		}
		public void fIndexBoard(int ii){
				AudioHandler.ado.PlayerA (14);
				indexBoard = ii;
				BoardCanvas.SetActive (true);
				kittenBoardButtons.SetActive(false);
				// Each layer is reset to its first option and enabled, so every board that is
				// opened starts from the same look.
				DrawingBoards[indexBoard].Find("frame").GetComponent<Image> ().sprite = sFrames [0];
				DrawingBoards[indexBoard].Find("frame").GetComponent<Image> ().enabled=true;

				DrawingBoards[indexBoard].Find("animal").GetComponent<Image> ().sprite = sSilhoutte [0];
				DrawingBoards[indexBoard].Find("animal").GetComponent<Image> ().enabled=true;

				DrawingBoards[indexBoard].Find("splatter").GetComponent<Image> ().sprite = sSplatter [0];
				DrawingBoards[indexBoard].Find("splatter").GetComponent<Image> ().enabled=true;

				DrawingBoards[indexBoard].Find("silhoutes").GetComponent<Image> ().sprite = sAnimal [0];
				DrawingBoards[indexBoard].Find("silhoutes").GetComponent<Image> ().enabled=true;
				color [0].a = 1;
				DrawingBoards[indexBoard].Find("WB").GetComponent<Image> ().color=color[0];
				DrawingBoards[indexBoard].Find("WB").GetComponent<Image> ().enabled=true;

				// Clears the board's own background image to fully transparent so only its layers
				// show.
				DrawingBoards [indexBoard].gameObject.GetComponent<Image>().color = new Color(0,0,0,0);
		}
		void OnGUI(){
		}
}
