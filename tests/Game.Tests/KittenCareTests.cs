
/// <summary>
/// Exercises level 2's kitten care in one scene that KittenCare rebuilds for each test, so it must
/// run first. Each item dragged onto the kitten goes through DropMe and opens its menu or stage.
/// ManagerSceneKittenCare's static progress flags record walkman (0), food (1), whiskers (2),
/// ribbon (3) and comb (4). The static fields mc, drop, kitten and pointer hold the newest build.
/// Stages hide themselves after a delay, and a new drag hides an open one.
/// </summary>
public class KittenCareTests {

	static ManagerSceneKittenCare mc;
	static DropMe drop;
	static GameObject kitten, pointer;

	/// <summary>
	/// Builds an inactive prefab carrying FoodMove: food passes the particles prefab spawned at the
	/// mouth, and ribbons pass null.
	/// </summary>
	static GameObject Moving (string name, GameObject particles) {
		GameObject g = Hidden (name);
		Add<FoodMove> (g, f => f.particles = particles);
		return g;
	}

	// Level 2 as the scene holds it: the kitten's drop target, the items, both stages, the walkman.
	static void KittenCare () {
		Open (2);
		GameObject particles = Hidden ("particles");
		particles.AddComponent<SelfDestruct> ();
		mc = Add<ManagerSceneKittenCare> (Make ("Manager"), m => {
			m.Mouth = Make ("Mouth").transform;
			// Mouth at x 2 and the ribbon spot at (0, 3, 0) are where the feed and ribbon tests
			// expect the particles and the ribbon to end up.
			m.Mouth.position = new Vector3 (2, 0, 0);
			m.ribbon = Make ("RibbonSpot").transform;
			m.ribbon.position = new Vector3 (0, 3, 0);
			m.FooedItems = new GameObject[] { Moving ("food 0", particles), Moving ("food 1", particles) };
			m.RibbonPrefabs = new GameObject[] { Moving ("ribbon 0", null), Moving ("ribbon 1", null) };
			m.lvlComplete = Hidden ("lvlComplete");
		});
		GameObject whiskers = Hidden ("WhiskerStage");
		Add<WhiskerManager> (whiskers, w => {
			w.bars = Parts ("wbar", 4, whiskers);
			w.ws = new WhiskerScript[6];
			// Each of the six whiskers gets its own straight twin, which is shown in its place
			// once it is finished.
			for (int i = 0; i < 6; i++) {
				GameObject straight = Make ("straight " + i, whiskers);
				w.ws [i] = Add<WhiskerScript> (Make ("whisker " + i, whiskers), s => s.counterPartStraight = straight);
			}
		});
		GameObject comb = Hidden ("CombStage");
		Add<CombManager> (comb, c => {
			c.go = Parts ("cat", 4, comb);
			c.bars = Parts ("cbar", 3, comb);
		});
		Make ("comb", comb).AddComponent<CombScript> ();
		GameObject walkman = Hidden ("WalkmanShow");
		walkman.AddComponent<AudioSource> ();
		Add<AutoDeActivate> (walkman, a => {
			// Two clips, so the walkman test can only check that the playing clip is one of them;
			// the stage hides itself within 5.1 s.
			a.adoo = new AudioClip[] { new AudioClip (), new AudioClip () };
			a.tim = 5;
		});
		GameObject canvas = Make ("Canvas");
		canvas.AddComponent<Canvas> ();
		kitten = Make ("Kitten", canvas);
		drop = Add<DropMe> (kitten, d => {
			d.FoodMenu = Hidden ("FoodMenu");
			d.RibbonMenu = Hidden ("RibbonMenu");
			d.wComb = whiskers;
			d.CombBB = comb;
			d.walkman = walkman;
			d.BGMusic = Make ("BGMusic");
		});
		pointer = Hidden ("aPointer");
		foreach (string item in new string[] { "Plate", "Ribbon", "wComb", "CombB", "Walkman" })
			Add<DragMe> (Image (item, canvas), d => d.aPointer = pointer);
		// The first frame runs every Start before any test drags an item.
		Frame ();
	}

	[Fact]
	public void FeedSpawnsFoodThatReachesTheMouth () {
		KittenCare ();
		Drag (Item ("Plate"), kitten);
		Assert.True (drop.FoodMenu.activeSelf && !drop.RibbonMenu.activeSelf);
		// -1 picks no food, and a frame later the food flag is still clear.
		mc.SetIndexFood (-1);
		Frame ();
		Assert.False (ManagerSceneKittenCare.progress [1]);
		mc.SetIndexFood (0);
		mc.SetIndexFood (1);
		// Sound() is the index of the last played clip in AudioHandler's list, here 2.
		Assert.Equal (2, Sound ());
		GameObject food0 = Item ("food 0(Clone)"), food1 = Item ("food 1(Clone)");
		// Food 0 starts at y 3 and food 1 at y 2. By 0.3 s food 0 is between x -2 and 2, and by
		// 0.85 s both are destroyed, with particles at the mouth's x 2 and progress[1] set. The
		// particles are gone 1.5 s later.
		Assert.Equal (3, food0.transform.position.y);
		Assert.Equal (2, food1.transform.position.y);
		Run (0.3f);
		Assert.True (food0.transform.position.x > -2 && food0.transform.position.x < 2);
		Run (0.55f);
		Assert.True (food0 == null && food1 == null);
		Assert.Equal (2, Item ("particles(Clone)").transform.position.x);
		Assert.True (ManagerSceneKittenCare.progress [1]);
		Run (1.5f);
		Assert.True (Item ("particles(Clone)") == null);
	}

	[Fact]
	public void RibbonReplacesEarlierRibbon () {
		KittenCare ();
		Drag (Item ("Ribbon"), kitten);
		Assert.True (drop.RibbonMenu.activeSelf && !drop.FoodMenu.activeSelf);
		// -1 spawns no ribbon; a second ribbon hides the first instead of keeping both.
		mc.Ribbon (-1);
		Assert.Null (Item ("ribbon 0(Clone)"));
		mc.Ribbon (0);
		GameObject first = Item ("ribbon 0(Clone)");
		mc.Ribbon (1);
		Assert.False (first.activeSelf);
		Assert.True (ManagerSceneKittenCare.progress [3]);
		Run (2);
		Assert.Equal (new Vector3 (0, 3, 0), Item ("ribbon 1(Clone)").transform.position);
	}

	[Fact]
	public void WhiskersStraightenAndFinishAtSix () {
		KittenCare ();
		Drag (Item ("wComb"), kitten);
		WhiskerManager wm = drop.wComb.GetComponent<WhiskerManager> ();
		Frame ();
		Assert.Equal (13, Sound ());
		// A bare enter and exit with no time held plays clip 16 and leaves whisker 0 standing.
		// Holding 0.04 s straightens each whisker. After the fourth, bars[2] shows and bars[1]
		// hides. After the sixth come clip 12, an effect and progress[2], and the stage hides 1.5
		// s later.
		Enter (wm.ws [0].gameObject);
		Exit (wm.ws [0].gameObject);
		Assert.Equal (16, Sound ());
		Assert.True (wm.Index == 0 && wm.ws [0].gameObject.activeSelf);
		for (int i = 0; i < 6; i++) {
			Enter (wm.ws [i].gameObject);
			Run (0.04f);
			Exit (wm.ws [i].gameObject);
			Assert.True (wm.ws [i].counterPartStraight.activeSelf && !wm.ws [i].gameObject.activeSelf);
			if (i == 3)
				Assert.True (wm.bars [2].activeSelf && !wm.bars [1].activeSelf);
		}
		Assert.Equal (12, Sound ());
		Assert.NotNull (Item ("effect 0(Clone)"));
		Assert.True (ManagerSceneKittenCare.progress [2]);
		Run (1.5f);
		Assert.False (drop.wComb.activeSelf);
		HidesOnNewDrag (drop.wComb, Item ("wComb"), kitten);
	}

	[Fact]
	public void CombNeedsOneContinuousHover () {
		KittenCare ();
		// Showing and hiding the comb stage by a new drag sets no flag and leaves no effect.
		HidesOnNewDrag (drop.CombBB, Item ("CombB"), kitten);
		Assert.True (!ManagerSceneKittenCare.progress [4] && Item ("effect 0(Clone)") == null);
		Drag (Item ("CombB"), kitten);
		CombManager cm = drop.CombBB.GetComponent<CombManager> ();
		GameObject comb = Item ("comb");
		Frame ();
		Assert.Equal (13, Sound ());
		Assert.True (cm.go [0].activeSelf && !cm.bars [0].activeSelf);
		// Hovering starts looped clip 19, and 1.6 s reaches go[1] and bars[0]. Leaving stops the
		// sound, and 2 s away keeps go[1]. Re-entering for 3.2 s reaches go[2], and one more
		// second reaches go[3], still without the flag. Clip 12 and progress[4] come a second
		// after leaving. 1.5 s later the stage hides with go[0] shown and bars[2] hidden again.
		Enter (comb);
		Assert.True (Sound () == 19 && AudioHandler.ado.audio.loop);
		Run (1.6f);
		Assert.True (cm.go [1].activeSelf && cm.bars [0].activeSelf);
		Exit (comb);
		Assert.False (AudioHandler.ado.audio.isPlaying);
		Run (2);
		Assert.True (cm.go [1].activeSelf);
		Enter (comb);
		Run (3.2f);
		Assert.True (cm.go [2].activeSelf && cm.bars [1].activeSelf);
		Run (1);
		Assert.True (cm.go [3].activeSelf && cm.bars [2].activeSelf);
		Assert.False (ManagerSceneKittenCare.progress [4]);
		Exit (comb);
		Run (1);
		Assert.Equal (12, Sound ());
		Assert.True (ManagerSceneKittenCare.progress [4]);
		Run (1.5f);
		Assert.False (cm.gameObject.activeSelf);
		Assert.True (cm.go [0].activeSelf && !cm.bars [2].activeSelf);
	}

	[Fact]
	public void WalkmanPlaysAndMusicComesBack () {
		KittenCare ();
		Drag (Item ("Walkman"), kitten);
		AudioSource sound = drop.walkman.GetComponent<AudioSource> ();
		Assert.Contains (sound.clip, drop.walkman.GetComponent<AutoDeActivate> ().adoo);
		Assert.True (sound.isPlaying && sound.loop);
		Assert.True (ManagerSceneKittenCare.progress [0]);
		Assert.False (drop.BGMusic.activeSelf);
		// At 5.1 s the walkman hides but BGMusic stays off; it is back within a further 25 s.
		Run (5.1f);
		Assert.False (drop.walkman.activeSelf);
		Assert.False (drop.BGMusic.activeSelf);
		Run (25);
		Assert.True (drop.BGMusic.activeSelf);
	}

	[Fact]
	public void AllFiveFlagsCompleteAndHintsPointAtItems () {
		KittenCare ();
		// Flags 0 to 3 alone must not show lvlComplete, and flag 4 must.
		Completes (ManagerSceneKittenCare.progress, mc.lvlComplete);
		BeginDrag (Item ("wComb"));
		Assert.True (pointer.activeSelf);
		// Starting a drag shows the shared hint pointer at (1.8, 1.6, 0), and a finished drop
		// hides it.
		Assert.Equal (new Vector3 (1.8f, 1.6f, 0), pointer.transform.position);
		Drag (Item ("CombB"), kitten);
		Assert.False (pointer.activeSelf);
	}
}
