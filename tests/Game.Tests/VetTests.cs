/*
 * Tests for the vet level: Vet builds the level's objects and stores the key ones in static
 * fields, and each test then drags items onto the kitten or the centrifuge, steps time forward and
 * checks which objects are active, which sprites and animator states are shown, where the hint
 * pointer sits and which SceneManager.progress flags are set. SceneManager.progress and
 * InjectionScript.isFilled are static, so their values can carry from one test into the next.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VetTests {

	/// <summary>
	/// Filled by Vet and read by the tests, so each test calls Vet before using them.
	/// </summary>
	static SceneManager sm;
	static DropMe drop;
	static GameObject kitten, pointer, ppp, hover;
	static Centrifuge centrifuge;

	// Level 3 as the scene holds it: the kitten, the items, the syringe fill, the centrifuge, the
	// nail pop-up and the gel stage with its hover spot.
	static void Vet () {
		Open (3);
		GameObject canvas = Make ("Canvas");
		canvas.AddComponent<Canvas> ();
		// A single pointer is shared by all five DragMe items, so the hint checks read one
		// position that each drag moves.
		pointer = Hidden ("aPointer");
		GameObject ultra = Hidden ("ultra"), ssss = Hidden ("ssss");
		// The tests later look these items up through Item by these same names.
		foreach (string item in new string[] { "US", "Stesho", "Syrenge", "NailCutter", "CCream" })
			Add<DragMe> (Image (item, canvas), d => {
				d.aPointer = pointer;
				d.ultra = ultra;
				d.ssss = ssss;
			});
		// Two separate sprites, so Assert.Same can tell which one InjectionScript put on the
		// syringe image.
		Sprite full = new Sprite (), empty = new Sprite ();
		GameObject fill = Hidden ("InjectionFill");
		Add<InjectionScript> (fill, s => {
			s.sprtFull = full;
			s.sprtEmpty = empty;
		});
		GameObject gel = Hidden ("Gel");
		GelScript gs = Add<GelScript> (gel, g => {
			g.gels = Parts ("gel", 3, gel);
			g.tube = Make ("tube", gel);
		});
		GameObject nails = Hidden ("NailPopUp");
		Add<NailCutterScript> (nails, n => {
			n.bars = Parts ("bar", 5, nails);
			n.nails = Parts ("nail", 4, nails);
			foreach (GameObject nail in n.nails)
				nail.AddComponent<NailCutterNail> ();
		});
		kitten = Make ("Kitten", canvas);
		drop = Add<DropMe> (kitten, d => {
			d.gel = gel;
			d.nailPopUp = nails;
			d.InjectionFill = fill;
		});
		GameObject spin = Make ("Centrifuge");
		spin.AddComponent<Animator> ();
		centrifuge = Add<Centrifuge> (spin, c => {
			c.animInjection = Hidden ("injection").AddComponent<Animator> ();
			c.PopUp = Hidden ("popup");
			c.spriteE = new Sprite ();
			// The centrifuge gets the syringe's own Image, so the sprite it sets at the end is
			// checked on the syringe.
			c.img = Item ("Syrenge").GetComponent<Image> ();
		});
		sm = Add<SceneManager> (Make ("SceneManager"), s => {
			s.blur = Make ("blur");
			s.nonBlur = Hidden ("nonBlur");
			s.lvlComplete = Hidden ("lvlComplete");
			s.gs = gs;
		});
		ppp = Hidden ("ppp");
		// The hover spot is given a parent so the gel test can check that the parent is hidden.
		hover = Make ("hover", Make ("hoverParent"));
		Add<HoverDetect> (hover, h => {
			h.gs = gel;
			h.ppp = ppp;
		});
		Frame ();
	}

	[Fact]
	public void UltrasoundAndStethoscopeOverlaysWhileDragged () {
		Vet ();
		DragMe us = Item ("US").GetComponent<DragMe> ();
		BeginDrag (us.gameObject);
		// The ultrasound drag sets progress[0] and the stethoscope drag sets progress[2].
		Assert.True (us.ultra.activeSelf && SceneManager.progress [0]);
		BeginDrag (Item ("Stesho"));
		Assert.True (us.ssss.activeSelf && pointer.activeSelf && SceneManager.progress [2]);
		Assert.Equal (new Vector3 (1.75f, 0.37f, 0), pointer.transform.position);
		Send<IEndDragHandler> (Item ("Stesho"), h => h.OnEndDrag (null));
		Assert.False (us.ultra.activeSelf || us.ssss.activeSelf || pointer.activeSelf);
		// Dropping the ultrasound on the kitten must log no exception.
		Assert.DoesNotContain ("Exception", Log (() => Drag (us.gameObject, kitten)));
		Animator anim = Make ("stethoscope").AddComponent<Animator> ();
		GameObject g = anim.gameObject;
		Add<SteshoSSS> (g, s => s.anim = anim);
		Frame ();
		// The stethoscope animator is stopped until the pointer enters, runs while it is over it,
		// and stops again on exit.
		Assert.Equal (0, anim.speed);
		Enter (g);
		Assert.Equal (1, anim.speed);
		Exit (g);
		Assert.Equal (0, anim.speed);
	}

	[Fact]
	public void SyringeFillsThenCentrifugeSpins () {
		Vet ();
		GameObject syringe = Item ("Syrenge");
		// An empty syringe on the centrifuge does nothing: two seconds later no injection
		// animation is active and isFilled is still false.
		Drag (syringe, centrifuge.gameObject);
		Run (2);
		Assert.False (centrifuge.animInjection.gameObject.activeSelf || InjectionScript.isFilled);
		Drag (syringe, kitten);
		Assert.True (drop.InjectionFill.activeSelf);
		// One frame after the fill starts the syringe shows the empty sprite, and one second later
		// it shows the full one.
		Frame ();
		Image img = syringe.GetComponent<Image> ();
		Assert.Same (drop.InjectionFill.GetComponent<InjectionScript> ().sprtEmpty, img.sprite);
		Run (1);
		Assert.True (InjectionScript.isFilled && !drop.InjectionFill.activeSelf);
		Assert.Same (drop.InjectionFill.GetComponent<InjectionScript> ().sprtFull, img.sprite);
		Drag (syringe, centrifuge.gameObject);
		Assert.Equal ("InjetionFillReverse", centrifuge.animInjection.state);
		// From the reverse fill, 1.55 s reaches the Centrifuge state and 2 s more returns to
		// default with the pop-up shown.
		Run (1.55f);
		Assert.Equal ("Centrifuge", centrifuge.animSelf.state);
		Run (2);
		Assert.Equal ("default", centrifuge.animSelf.state);
		Assert.True (centrifuge.PopUp.activeSelf && SceneManager.progress [1]);
		Assert.Equal (5, Sound ());
		// Three seconds after that the pop-up and injection are hidden and the syringe shows
		// spriteE.
		Run (3);
		Assert.False (centrifuge.PopUp.activeSelf || centrifuge.animInjection.gameObject.activeSelf);
		Assert.Same (centrifuge.spriteE, img.sprite);
	}

	[Fact]
	public void FourNailCutsFinish () {
		Vet ();
		Drag (Item ("NailCutter"), kitten);
		NailCutterScript ncs = drop.nailPopUp.GetComponent<NailCutterScript> ();
		Assert.Equal (13, Sound ());
		Frame ();
		GameObject nail = ncs.nails [0];
		float y = nail.transform.position.y;
		Enter (nail);
		// Within 0.1 s the nail moves down and the bar moves from 0 to 1; at one second in total
		// the nail is hidden.
		Run (0.1f);
		Assert.True (nail.transform.position.y < y);
		Assert.True (ncs.bars [1].activeSelf && !ncs.bars [0].activeSelf);
		Run (0.9f);
		Assert.False (nail.activeSelf);
		// The other three nails are entered without waiting, and after the fourth the last bar,
		// index 4, is on.
		for (int i = 1; i < 4; i++)
			Enter (ncs.nails [i]);
		Assert.True (ncs.bars [4].activeSelf && SceneManager.progress [3]);
		Assert.Equal (12, Sound ());
		Assert.Equal (new Vector3 (0, 0, 0), Item ("effect 0(Clone)").transform.position);
		Run (1.5f);
		Assert.False (ncs.gameObject.activeSelf);
		Assert.Equal (new Vector3 (0.43f, -1.54f, 0), Item ("effect 1(Clone)").transform.position);
		HidesOnNewDrag (ncs.gameObject, Item ("NailCutter"), kitten);
	}

	[Fact]
	public void GelClearsTheBlurThenHoverResetsIt () {
		Vet ();
		Drag (Item ("CCream"), kitten);
		GelScript gs = sm.gs;
		Assert.True (gs.gels [0].activeSelf && gs.tube.activeSelf);
		// Hovering before the gel is done leaves ppp hidden.
		hover.SendMessage ("OnMouseEnter");
		Assert.False (ppp.activeSelf);
		Enter (gs.gameObject);
		// Each entry needs its wait: 1.3 s moves from gel 0 to gel 1, then 1.1 s reaches gel 2,
		// sets isDone and hides the tube.
		Run (1.3f);
		Assert.True (gs.gels [1].activeSelf && !gs.gels [0].activeSelf);
		Enter (gs.gameObject);
		Run (1.1f);
		Assert.True (gs.isDone && gs.gels [2].activeSelf && !gs.tube.activeSelf);
		// After one more frame the SceneManager, which holds gs, shows nonBlur instead of blur.
		Frame ();
		Assert.True (sm.nonBlur.activeSelf && !sm.blur.activeSelf);
		hover.SendMessage ("OnMouseEnter");
		Assert.True (ppp.activeSelf && !gs.gameObject.activeSelf && !hover.transform.parent.gameObject.activeSelf);
		Assert.Equal (0, Sound ());
		// ppp stays up only for a limited time and is hidden again 3.1 s later.
		Run (3.1f);
		Assert.False (ppp.activeSelf);
	}

	[Fact]
	public void FourFlagsCompleteAndHintsPointAtItems () {
		Vet ();
		Completes (SceneManager.progress, sm.lvlComplete);
		// The syringe hint depends on the static isFilled: unfilled points at one spot and filled
		// at another.
		InjectionScript.isFilled = false;
		BeginDrag (Item ("Syrenge"));
		Assert.Equal (new Vector3 (-0.12f, -0.17f, 0), pointer.transform.position);
		InjectionScript.isFilled = true;
		BeginDrag (Item ("Syrenge"));
		Assert.Equal (new Vector3 (1.47f, -2.16f, 0), pointer.transform.position);
		BeginDrag (Item ("CCream"));
		Assert.Equal (new Vector3 (1.73f, 0.16f, 0), pointer.transform.position);
		BeginDrag (Item ("NailCutter"));
		Assert.Equal (new Vector3 (0.66f, -0.3f, 0), pointer.transform.position);
		// Reset so the static flag does not reach later tests.
		InjectionScript.isFilled = false;
	}
}
