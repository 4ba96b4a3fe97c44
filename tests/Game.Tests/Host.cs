global using UnityEngine;
global using Xunit;
global using static Host;
global using static Scenes;
global using static UnityEngine.Engine;
using System;
using System.IO;
using UnityEngine.EventSystems;

// The engine stand-in is one scene, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The host's part in the tests: load a level as the engine does, hover, press, read the sound
/// played and the log. Scenes (the example's) builds the objects.
/// </summary>
static class Host {

	public static void Load (int level) {
		Application.LoadLevel (level);
		Engine.Frame ();
	}

	public static void Open (int level) {
		Load (level);
		Scenes.Basics ();
	}

	public static GameObject Hidden (string name, GameObject parent = null) {
		return Scenes.Make (name, parent, false);
	}

	public static GameObject Item (string name) {
		return GameObject.Find (name);
	}

	public static GameObject[] Parts (string name, int count, GameObject parent) {
		GameObject[] g = new GameObject[count];
		for (int i = 0; i < count; i++)
			g [i] = Scenes.Make (name + " " + i, parent);
		return g;
	}

	public static int Sound () {
		return Array.IndexOf (AudioHandler.ado.clips, AudioHandler.ado.audio.clip);
	}

	public static void Enter (GameObject g) {
		Engine.Send<IPointerEnterHandler> (g, h => h.OnPointerEnter (new PointerEventData ()));
	}

	public static void Exit (GameObject g) {
		Engine.Send<IPointerExitHandler> (g, h => h.OnPointerExit (new PointerEventData ()));
	}

	public static void BeginDrag (GameObject g) {
		Engine.Send<IBeginDragHandler> (g, h => h.OnBeginDrag (new PointerEventData ()));
	}

	public static string Log (Action act) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			act ();
		} finally {
			Console.SetOut (console);
		}
		return log.ToString ();
	}

	/// <summary>
	/// A level's completion: lvlComplete shows once its last flag is set, not before.
	/// </summary>
	public static void Completes (bool[] progress, GameObject lvlComplete) {
		for (int i = 0; i < progress.Length - 1; i++)
			progress [i] = true;
		Frame ();
		Assert.False (lvlComplete.activeSelf);
		progress [progress.Length - 1] = true;
		Frame ();
		Assert.True (lvlComplete.activeSelf);
	}

	/// <summary>
	/// The pop-up that dropping item on target opens hides once a new drag begins.
	/// </summary>
	public static void HidesOnNewDrag (GameObject popUp, GameObject item, GameObject target) {
		Drag (item, target);
		Assert.True (popUp.activeSelf);
		BeginDrag (item);
		Frame ();
		Assert.False (popUp.activeSelf);
	}

	public static int Count (string text, string part) {
		return text.Split (part).Length - 1;
	}
}
