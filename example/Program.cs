using System;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start. The engine can't run here, so this plays the host's part: it builds each scene's
/// objects with the game's scripts, as the scene would hold them, steps frames and sends the
/// pointer events, and prints the walk from the menu through the dress-up level and back.
/// </summary>
public static class Program {

	public static void Main () {
		MenuScript menu = Scenes.Menu ();
		Console.WriteLine ("Menu: splash " + Shown (menu.splsh));
		Engine.Frame ();
		Console.WriteLine ("Menu: interstitial shown at " + Chartboost.shown);
		menu.LoadLevelNumber (5);
		Engine.Frame ();
		Console.WriteLine ("Level " + Application.loadedLevel + " loaded, activity indicator " + Handheld.style);
		LevelFiveManager lfm = Scenes.DressUp ();
		Engine.Frame ();
		Dress ("Shoes", "bot", lfm.Menus [0], lfm.fSetShoes, lfm.iShoes);
		Dress ("Scarf", "top", lfm.Menus [1], lfm.fSetScarf, lfm.iScarf);
		Dress ("Glass", "top", lfm.Menus [2], lfm.fSetGlasses, lfm.iGlasses);
		GameObject done = lfm.lvlComplete;
		Engine.Run (3);
		Console.WriteLine ("Level complete pop-up " + Shown (done) + ", its sprite " + (done.GetComponent<SpriteRenderer> ().enabled ? "shown" : "hidden"));
		while (Application.loadedLevel == 5)
			Engine.Frame ();
		Console.WriteLine ("Level " + Application.loadedLevel + " loaded, activity indicator " + Handheld.style);
		menu = Scenes.Menu ();
		Engine.Frame ();
		Console.WriteLine ("Menu: splash " + Shown (menu.splsh));
	}

	static void Dress (string item, string target, GameObject menu, Action<int> pick, Transform image) {
		Engine.Drag (GameObject.Find (item), GameObject.Find (target));
		Console.WriteLine (item + " dropped on " + target + ": " + menu.name + " " + (menu.activeSelf ? "opened" : "closed"));
		pick (1);
		Console.WriteLine (item + ": " + image.GetComponent<Image> ().sprite.name + " set on " + image.gameObject.name);
	}

	static string Shown (GameObject g) {
		return g.activeSelf ? "shown" : "hidden";
	}
}

/// <summary>
/// The host's scene building, shared with the tests: each scene's objects made with the game's
/// scripts, their fields set as the scene file would set them before Awake.
/// </summary>
public static class Scenes {

	/// <summary>
	/// What every scene holds: the main camera and the AudioHandler with 20 clips and 2 effect prefabs.
	/// </summary>
	public static void Basics () {
		GameObject cam = Make ("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3 (0, 0, -10);
		cam.AddComponent<Camera> ();
		GameObject audio = Make ("AudioHandler");
		audio.AddComponent<AudioSource> ();
		Add<AudioHandler> (audio, a => {
			a.clips = new AudioClip[20];
			for (int i = 0; i < a.clips.Length; i++)
				a.clips [i] = new AudioClip { name = "clip " + i };
			a.effects = new GameObject[] { Make ("effect 0", null, false), Make ("effect 1", null, false) };
		});
	}

	public static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject g = new GameObject (name);
		if (parent != null)
			g.transform.SetParent (parent.transform, false);
		g.SetActive (active);
		return g;
	}

	/// <summary>
	/// Adds script T with its fields set by wire; its Awake and OnEnable run after, as when a scene loads.
	/// </summary>
	public static T Add<T> (GameObject g, Action<T> wire) where T : Component, new () {
		bool active = g.activeSelf;
		g.SetActive (false);
		T t = g.AddComponent<T> ();
		wire (t);
		g.SetActive (active);
		return t;
	}

	public static GameObject Image (string name, GameObject parent = null) {
		GameObject g = Make (name, parent);
		g.AddComponent<Image> ();
		return g;
	}

	public static Sprite[] Sprites (string name, int count) {
		Sprite[] s = new Sprite[count];
		for (int i = 0; i < count; i++)
			s [i] = new Sprite { name = name + " " + i };
		return s;
	}

	/// <summary>
	/// A scene's hidden level-complete object, with its pop-up and its sprite not yet shown.
	/// </summary>
	public static GameObject LevelComplete () {
		GameObject g = Make ("lvlComplete", null, false);
		g.AddComponent<SpriteRenderer> ().enabled = false;
		g.AddComponent<LevelCompletePopUp> ();
		return g;
	}

	/// <summary>
	/// Level 0: the menu with its splash.
	/// </summary>
	public static MenuScript Menu () {
		Basics ();
		GameObject splash = Make ("Splash", null, false);
		return Add<MenuScript> (Make ("Menu"), m => m.splsh = splash);
	}

	/// <summary>
	/// Level 5: the kitten's targets "top" and "bot", the items Shoes, Scarf and Glass with the
	/// hint pointer, and the LevelFiveManager with its three menus and three Images.
	/// </summary>
	public static LevelFiveManager DressUp () {
		Basics ();
		GameObject canvas = Make ("Canvas");
		canvas.AddComponent<Canvas> ();
		GameObject pointer = Make ("aPointer", null, false);
		LevelFiveManager lfm = Add<LevelFiveManager> (Make ("LevelFiveManager"), m => {
			m.Menus = new GameObject[3];
			for (int i = 0; i < 3; i++) {
				m.Menus [i] = Make ("menu " + i, canvas);
				m.Menus [i].AddComponent<AutoDeActivate> ();
			}
			m.sShoes = Sprites ("shoes", 2);
			m.sScarf = Sprites ("scarf", 2);
			m.sGlasses = Sprites ("glasses", 2);
			m.iShoes = Image ("iShoes", canvas).transform;
			m.iScarf = Image ("iScarf", canvas).transform;
			m.iGlasses = Image ("iGlasses", canvas).transform;
			m.starEffect = Make ("StarEffect", null, false);
			m.lvlComplete = LevelComplete ();
		});
		foreach (string target in new string[] { "top", "bot" })
			Add<DropMe> (Make (target, canvas), d => d.lfm = lfm);
		foreach (string item in new string[] { "Shoes", "Scarf", "Glass" })
			Add<DragMe> (Image (item, canvas), d => d.aPointer = pointer);
		return lfm;
	}
}
