/*
 * Tests level 4's nursery, rebuilt by Nursery for each test. Each of the four kittens carries a
 * DropMe. Dropping Diaper, ToyBasket, Cream or MilkPack2 on one sets
 * ManagerScript.progress[kitten, item], a static 4 by 4 table with columns diaper 0, toy 1, cream
 * 2, milk 3. Diaper and cream open clones of pop-up prefabs, and the toy basket opens the shared
 * toy menu. Milk must be filled by hovering the pack before MilkPack2 feeds a kitten.
 */
using System.Linq;
using UnityEngine.UI;

public class NurseryTests {

	static ManagerScript ms;
	static GameObject[] kittens;
	static MilkPack milk;

	// The cream pop-up prefab: its Canvas, its kitten K1 and three stains, its bars.
	static GameObject Cream () {
		GameObject cream = Hidden ("CreamPopUp");
		GameObject canvas = Make ("Canvas", cream);
		canvas.AddComponent<Canvas> ();
		Animator kit = Make ("K1", cream).AddComponent<Animator> ();
		// Three stains, so the pop-up closes after three hovers.
		for (int i = 0; i < 3; i++)
			Image ("stain " + i, canvas).AddComponent<Stain> ();
		Add<PopUpCream> (cream, p => {
			p.kit = kit;
			p.bars = Parts ("bar", 3, cream);
		});
		return cream;
	}

	// Level 4 as the scene holds it: four kittens, the items, the pop-up prefabs and the milk pack.
	static void Nursery () {
		Open (4);
		GameObject canvas = Make ("Canvas");
		canvas.AddComponent<Canvas> ();
		GameObject toyMenu = Hidden ("ToyMenu");
		ms = Add<ManagerScript> (Make ("Manager"), m => {
			m.toyMenu = toyMenu;
			m.text2D = Sprites ("toy", 2);
			m.lvlComplete = Hidden ("lvlComplete");
		});
		GameObject diaper = Hidden ("Diaper"), cream = Cream ();
		diaper.AddComponent<DiaperScript> ();
		foreach (string item in new string[] { "Diaper", "ToyBasket", "Cream", "MilkPack2" })
			Add<DragMe> (Image (item, canvas), d => { });
		kittens = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Kittens are named K1 to K4, so index 0 is K1.
			GameObject k = kittens [i] = Make ("K" + (i + 1), canvas);
			k.AddComponent<Animator> ();
			Make ("Toy", k).AddComponent<SpriteRenderer> ();
			Add<KittenAnimation> (k, a => a.feedShow = Make ("feed", k));
			Add<DropMe> (k, d => {
				d.idSelf = k.transform;
				d.diaper = diaper;
				d.cream = cream;
				d.ToyMenu = toyMenu;
				// All four kittens share the one MilkPack2, which is destroyed after a feed.
				d.DragableFeeder = Item ("MilkPack2");
			});
		}
		GameObject feeder = Make ("Feeder");
		Hidden ("fFullMix", feeder);
		milk = Add<MilkPack> (Make ("MilkPack"), m => {
			m.fddr = feeder.AddComponent<FeederAnimations> ();
			m.animFed = feeder.AddComponent<Animator> ();
			m.animPack = m.gameObject.AddComponent<Animator> ();
			m.fdCanvas = Hidden ("FeederCanvas");
		});
		// These statics outlive a test, so they are cleared before the first frame.
		ManagerScript.whilePopUp = false;
		MilkPack.isFilled = false;
		Frame ();
	}

	static Animator Anim (int k) { return kittens [k].GetComponent<Animator> (); }

	[Fact]
	public void DiaperMarksTheKittenChanged () {
		Nursery ();
		Drag (Item ("Diaper"), kittens [1]);
		// Diaper on kitten 1 plays clip 14 and puts a clone at (0, 0, -8) tied to that kitten's
		// transform, with flag [1, 0]. After 0.1 s only that kitten plays "K1 C", it returns to
		// "K1" within 30 s, and a new drag hides the pop-up.
		Assert.Equal (14, Sound ());
		GameObject popUp = Item ("Diaper(Clone)");
		Assert.Equal (new Vector3 (0, 0, -8), popUp.transform.position);
		Assert.Same (kittens [1].transform, popUp.GetComponent<DiaperScript> ().iD);
		Assert.True (ManagerScript.progress [1, 0]);
		Run (0.1f);
		Assert.Equal ("K1 C", Anim (1).state);
		Assert.Equal ("K1", Anim (0).state);
		Run (30);
		Assert.Equal ("K1", Anim (1).state);
		BeginDrag (Item ("Cream"));
		Frame ();
		Assert.False (popUp.activeSelf);
	}

	[Fact]
	public void ToyGoesOnTheKittenFromTheMenu () {
		Nursery ();
		Drag (Item ("ToyBasket"), kittens [2]);
		Assert.True (ms.toyMenu.activeSelf && ManagerScript.progress [2, 1]);
		// ToyDisplay(1) puts text2D[1] on the dropped-on kitten's Toy child with clip 7; PopUpToy
		// reopens the menu and sets whilePopUp.
		ms.ToyDisplay (1);
		Assert.Same (ms.text2D [1], kittens [2].transform.Find ("Toy").GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (7, Sound ());
		BeginDrag (Item ("Diaper"));
		ms.toyMenu.SetActive (false);
		ms.PopUpToy ();
		Assert.True (ms.toyMenu.activeSelf && ManagerScript.whilePopUp);
	}

	[Fact]
	public void CreamPopUpClosesAfterThreeStains () {
		Nursery ();
		Drag (Item ("Cream"), kittens [0]);
		Assert.Equal (13, Sound ());
		GameObject popUp = Item ("CreamPopUp(Clone)");
		PopUpCream pc = popUp.GetComponent<PopUpCream> ();
		Assert.Same (Camera.main, popUp.transform.Find ("Canvas").GetComponent<Canvas> ().worldCamera);
		Assert.Same (kittens [0].transform, pc.iD);
		Assert.Equal ("K1 C", popUp.transform.Find ("K1").GetComponent<Animator> ().state);
		Assert.True (ManagerScript.progress [0, 2]);
		Frame ();
		Transform stains = popUp.transform.Find ("Canvas");
		GameObject stain = stains.Find ("stain 0").gameObject;
		Enter (stain);
		// A hover fades the stain below alpha 0.1 with clip 4, and 1.05 s later it is destroyed
		// and bars[1] shows. With all three gone, the pop-up hides with clip 12 and an effect.
		// Another cream drop followed by a new drag leaves no clone.
		Assert.True (stain.GetComponent<Image> ().color.a < 0.1f);
		Assert.Equal (4, Sound ());
		Run (1.05f);
		Assert.True (stain == null && pc.bars [1].activeSelf);
		Enter (stains.Find ("stain 1").gameObject);
		Enter (stains.Find ("stain 2").gameObject);
		Run (1.05f);
		Assert.False (popUp.activeSelf);
		Assert.Equal (12, Sound ());
		Assert.NotNull (Item ("effect 0(Clone)"));
		Drag (Item ("Cream"), kittens [1]);
		BeginDrag (Item ("Diaper"));
		Frame ();
		Assert.Null (Item ("CreamPopUp(Clone)"));
	}

	[Fact]
	public void MilkFillsOnceThenFeedsTheKitten () {
		Nursery ();
		Assert.Equal ("New State", milk.animPack.state);
		// The first hover plays Milk and CapMovement, and by 1.15 s the pack is milk2. A second
		// hover leads to CapMovementReverse at 0.9 s, Filling at 1.8 s, and the feeder canvas with
		// fFullMix by 3.4 s.
		Enter (milk.gameObject);
		Assert.True (milk.animPack.state == "Milk" && milk.animFed.state == "CapMovement");
		Run (1.15f);
		Assert.Equal ("milk2", milk.animPack.state);
		Enter (milk.gameObject);
		Run (0.9f);
		Assert.Equal ("CapMovementReverse", milk.animFed.state);
		Assert.Equal ("milk2", milk.animPack.state);
		Run (0.9f);
		Assert.Equal ("Filling", milk.animFed.state);
		Assert.False (milk.fdCanvas.activeSelf);
		Run (1.6f);
		Assert.True (milk.fdCanvas.activeSelf && milk.fddr.transform.Find ("fFullMix").gameObject.activeSelf);
		// A feed shows feedShow, sets [3, 3] and clears isFilled. MilkPack2 is gone 0.15 s later,
		// and feedShow hides within 3 s.
		Drag (Item ("MilkPack2"), kittens [3]);
		KittenAnimation ka = kittens [3].GetComponent<KittenAnimation> ();
		Assert.True (ka.feedShow.activeSelf && ManagerScript.progress [3, 3] && !MilkPack.isFilled);
		Run (0.15f);
		Assert.Null (Item ("MilkPack2"));
		Run (3);
		Assert.False (ka.feedShow.activeSelf);
	}

	[Fact]
	public void KittensGrowOnHoverAndSixteenDropsComplete () {
		Nursery ();
		Transform k1 = kittens [0].transform;
		// Hover scales K1 to 1.5 and back to 1. A toy dropped on a basket that borrows K1's
		// transform sets no flag, and after it a hover no longer scales K1.
		kittens [0].SendMessage ("OnMouseEnter");
		Assert.Equal (1.5f, k1.localScale.x);
		kittens [0].SendMessage ("OnMouseExit");
		Assert.Equal (1, k1.localScale.x);
		GameObject basket = Make ("Basket", kittens [0].transform.parent.gameObject);
		Add<DropMe> (basket, d => {
			d.idSelf = k1;
			d.ToyMenu = ms.toyMenu;
		});
		Drag (Item ("ToyBasket"), basket);
		Assert.DoesNotContain (true, ManagerScript.progress.Cast<bool> ());
		kittens [0].SendMessage ("OnMouseEnter");
		Assert.Equal (1, k1.localScale.x);
		kittens [0].GetComponent<KittenAnimation> ().mySelf = 0;
		GameObject[] items = { Item ("Diaper"), Item ("ToyBasket"), Item ("Cream"), Item ("MilkPack2") };
		// Every item goes to every kitten twice, 32 drops. The log must hold "Level Complete"
		// once, and completionDone must end at 4.
		string log = Log (() => {
			foreach (GameObject item in items)
				foreach (GameObject k in kittens) {
					Drag (item, k);
					Drag (item, k);
				}
			Frame ();
		});
		Assert.Equal (4, ManagerScript.completionDone);
		Assert.Equal (1, Count (log, "Level Complete"));
		Assert.True (ms.lvlComplete.activeSelf);
	}
}
