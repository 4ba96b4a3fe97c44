/*
 * Tests level 1's room. Room rebuilds RoomManager, which swaps decoration and lamp sprites and
 * sets its five static progress flags. It also rebuilds PopUpManager, which fills one of two
 * drawing boards layer by layer. lvlComplete stays hidden after the five board buttons and shows
 * once the five room setters have also run. ArtBoard, RoomKitCont and RoomButtonClick are each
 * built alone after Open.
 */
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RoomTests {

	static RoomManager rm;
	static PopUpManager pm;

	static Image ImageOf (Transform t) { return t.GetComponent<Image> (); }

	// Level 1 as the scene holds it: the room's menus, decorations and lamps, two drawing boards.
	static void Room () {
		Open (1);
		GameObject particle = Hidden ("particle");
		// The tag lets the decorate test find the particles SetSprite spawns.
		particle.tag = "Particle";
		rm = Add<RoomManager> (Make ("RoomManager"), r => {
			r.Menu = new GameObject[] { Make ("cat 0"), Make ("cat 1"), Make ("cat 2") };
			r.curtains = Image ("curtains").transform;
			r.carpet = Image ("carpet").transform;
			r.wall = Image ("wall").transform;
			r.hanging = Image ("hanging").transform;
			r.LampCoverLeft = Image ("lampL").transform;
			// Lamps at x -3 and 3, so SetSprite's two particles are expected at those x values.
			r.LampCoverLeft.position = new Vector3 (-3, 2, 0);
			r.LampCOverRight = Image ("lampR").transform;
			r.LampCOverRight.position = new Vector3 (3, 2, 0);
			r.particleEE = particle;
			r.lvlComplete = Hidden ("lvlComplete");
		});
		pm = Add<PopUpManager> (Make ("PopUpManager"), p => {
			p.bMenus = new GameObject[] { Make ("bMenu 0"), Make ("bMenu 1") };
			p.DrawingBoards = new Transform[2];
			for (int i = 0; i < 2; i++) {
				GameObject board = Image ("board " + i);
				// Each board's five layers start disabled; choosing board 1 leaves board 0's frame
				// disabled.
				foreach (string layer in new string[] { "WB", "silhoutes", "splatter", "animal", "frame" })
					Image (layer, board).GetComponent<Image> ().enabled = false;
				p.DrawingBoards [i] = board.transform;
			}
			// The colours have alpha 0 and 0.5, yet WB and iBoard end with alpha 1: white at
			// first, then (0, 0, 1, 1).
			p.color = new Color[] { new Color (1, 1, 1, 0), new Color (0, 0, 1, 0.5f) };
			p.sSplatter = Sprites ("splatter", 2);
			p.sAnimal = Sprites ("animal", 2);
			p.sSilhoutte = Sprites ("silhoutte", 2);
			p.sFrames = Sprites ("frame", 2);
			p.iFrame = Make ("iFrame").AddComponent<Image> ();
			p.iAnimal = Make ("iAnimal").AddComponent<Image> ();
			p.iSilhoutte = Make ("iSilhoutte").AddComponent<Image> ();
			p.iSplatter = Make ("iSplatter").AddComponent<Image> ();
			p.iBoard = Make ("iBoard").AddComponent<Image> ();
			p.iArtBoard = Make ("iArtBoard").AddComponent<Image> ();
			p.BoardCanvas = Hidden ("BoardCanvas");
			p.kittenBoardButtons = Make ("kittenBoardButtons");
		});
		Frame ();
	}

	[Fact]
	public void DecorateSetsSpritesAndFlags () {
		Room ();
		// Menu cat 0 is open at start, and ActiveManagerCat(2) leaves only cat 2 open.
		Assert.True (rm.Menu [0].activeSelf && !rm.Menu [1].activeSelf);
		rm.ActiveManagerCat (2);
		Assert.True (!rm.Menu [0].activeSelf && rm.Menu [2].activeSelf);
		Action<Sprite>[] setters = { rm.SetCurtain, rm.SetCarpet, rm.SetWall, rm.SetHanging };
		Transform[] images = { rm.curtains, rm.carpet, rm.wall, rm.hanging };
		for (int i = 0; i < 4; i++) {
			Sprite s = new Sprite ();
			setters [i] (s);
			Assert.Same (s, ImageOf (images [i]).sprite);
			// Each room setter plays clip 6 and sets progress[i]; the lamps play clip 8 and set
			// progress[4].
			Assert.Equal (6, Sound ());
			Assert.True (RoomManager.progress [i]);
		}
		Sprite lamp = new Sprite ();
		rm.SetSprite (lamp);
		Assert.Same (lamp, ImageOf (rm.LampCoverLeft).sprite);
		Assert.Same (lamp, ImageOf (rm.LampCOverRight).sprite);
		Assert.Equal (8, Sound ());
		Assert.True (RoomManager.progress [4]);
		GameObject[] particles = GameObject.FindGameObjectsWithTag ("Particle");
		Assert.Equal (new float[] { -3, 3 }, Array.ConvertAll (particles, p => p.transform.position.x));
	}

	[Fact]
	public void DrawingBoardLayersAndAllTenFlagsComplete () {
		Room ();
		pm.fButtonMain (1);
		Assert.True (!pm.bMenus [0].activeSelf && pm.bMenus [1].activeSelf);
		pm.fIndexBoard (1);
		Transform board = pm.DrawingBoards [1];
		Assert.Equal (14, Sound ());
		Assert.True (pm.BoardCanvas.activeSelf && !pm.kittenBoardButtons.activeSelf);
		// Layer names and sprite arrays cross: "animal" gets sSilhoutte and "silhoutes" gets
		// sAnimal. Index 0 goes in when the board opens, and index 1 after the buttons.
		Assert.Same (pm.sFrames [0], ImageOf (board.Find ("frame")).sprite);
		Assert.Same (pm.sSilhoutte [0], ImageOf (board.Find ("animal")).sprite);
		Assert.Same (pm.sSplatter [0], ImageOf (board.Find ("splatter")).sprite);
		Assert.Same (pm.sAnimal [0], ImageOf (board.Find ("silhoutes")).sprite);
		Assert.Equal (new Color (1, 1, 1, 1), ImageOf (board.Find ("WB")).color);
		Assert.Equal (0, ImageOf (board).color.a);
		Assert.False (ImageOf (pm.DrawingBoards [0].Find ("frame")).enabled);

		pm.fButtonBoardColor (1);
		pm.fButtonSheet (1);
		pm.fButtonSplatter (1);
		pm.fButtonAnimal (1);
		pm.fButtonFrames (1);
		Assert.Equal (new Color (0, 0, 1, 1), ImageOf (board.Find ("WB")).color);
		Assert.Equal (new Color (0, 0, 1, 1), pm.iBoard.color);
		Assert.Same (pm.sAnimal [1], ImageOf (board.Find ("silhoutes")).sprite);
		Assert.Same (pm.sAnimal [1], pm.iSilhoutte.sprite);
		Assert.Same (pm.sSplatter [1], ImageOf (board.Find ("splatter")).sprite);
		Assert.Same (pm.sSilhoutte [1], ImageOf (board.Find ("animal")).sprite);
		Assert.Same (pm.sFrames [1], pm.iFrame.sprite);
		Frame ();
		Assert.False (rm.lvlComplete.activeSelf);
		foreach (Action<Sprite> set in new Action<Sprite>[] { rm.SetCurtain, rm.SetCarpet, rm.SetWall, rm.SetHanging, rm.SetSprite })
			set (new Sprite ());
		Frame ();
		Assert.True (rm.lvlComplete.activeSelf);
	}

	[Fact]
	public void SavedBoardReachesArtBoard () {
		Room ();
		pm.fIndexBoard (0);
		// Saving hides BoardCanvas, but the 990-wide sprite from tex[0] reaches iArtBoard only on
		// the next frame.
		pm.fSetxtureSave ();
		Assert.False (pm.BoardCanvas.activeSelf);
		Assert.Null (pm.iArtBoard.sprite);
		Frame ();
		Assert.Same (pm.tex [0], pm.iArtBoard.sprite.texture);
		Assert.Equal (990, pm.iArtBoard.sprite.rect.width);
	}

	[Fact]
	public void FingerPaintingDrawsRedWhileHeld () {
		Open (1);
		GameObject g = Image ("ArtBoard");
		ArtBoard art = Add<ArtBoard> (g, a => a.img = g.GetComponent<Image> ());
		art.img.color = new Color (1, 1, 1, 0);
		Frame ();
		// A press at (100, 50) moving to (300, 80) paints both the press point and the midpoint
		// (200, 65) red within 0.2 s. It sets the image's alpha to 1 and its sprite to tex. After
		// release, the sprite is not replaced.
		Input.mousePosition = new Vector3 (100, 50, 0);
		Send<IPointerDownHandler> (g, h => h.OnPointerDown (new PointerEventData ()));
		Input.mousePosition = new Vector3 (300, 80, 0);
		Run (0.2f);
		Assert.Equal (Color.red, art.tex.GetPixel (100, 50));
		Assert.Equal (Color.red, art.tex.GetPixel (200, 65));
		Assert.Equal (1, art.img.color.a);
		Assert.Same (art.tex, art.img.sprite.texture);
		Send<IPointerUpHandler> (g, h => h.OnPointerUp (new PointerEventData ()));
		Sprite last = art.img.sprite;
		Run (0.2f);
		Assert.Same (last, art.img.sprite);
	}

	[Fact]
	public void RoomKittenPlaysAndButtonClicks () {
		Open (1);
		GameObject kitten = Make ("kitten");
		Animator anim = kitten.AddComponent<Animator> ();
		kitten.AddComponent<RoomKitCont> ();
		GameObject button = Make ("button");
		button.AddComponent<Button> ();
		RoomButtonClick click = button.AddComponent<RoomButtonClick> ();
		Frame ();
		// Start plays "K1 C", and a click logs "Click" through OnPointerClick.
		Assert.Equal ("K1 C", anim.state);
		button.GetComponent<Button> ().onClick.Invoke ();
		Assert.Contains ("Click", Log (click.OnPointerClick));
	}
}
