/*
 * Covers level 0's menu and the level-complete pop-up. MenuScript.splashShown is static, so the
 * splash shows on the first load only and the test resets it first. The first menu frame records
 * the Default interstitial location unless the Ads pref is 100. Leaving through LoadLevelNumber or
 * the pop-up starts the Handheld activity indicator, Large from the menu and Small from the
 * pop-up, and destroys the old scene's objects.
 */
using System.Collections.Generic;
using System.Reflection;
using ChartboostSDK;

public class MenuTests {

	[Fact]
	public void SplashOnFirstLoadOnlyAndInterstitialAtDefault () {
		MenuScript.splashShown = false;
		Chartboost.shown = null;
		Load (0);
		MenuScript menu = Menu ();
		Assert.True (menu.splsh.activeSelf);
		Frame ();
		Assert.Same (CBLocation.Default, Chartboost.shown);
		Load (0);
		Assert.False (Menu ().splsh.activeSelf);
	}

	[Fact]
	public void NoInterstitialWhenAdsBoughtOff () {
		// The Ads pref is written into PlayerPrefs' private values dictionary by reflection. It is
		// removed before the assert, so a failure still leaves later tests without it.
		Dictionary<string, int> prefs = (Dictionary<string, int>)typeof (PlayerPrefs).GetField ("values", BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);
		prefs ["Ads"] = 100;
		Chartboost.shown = null;
		Load (0);
		Menu ();
		Frame ();
		prefs.Remove ("Ads");
		Assert.Null (Chartboost.shown);
	}

	[Fact]
	public void LoadLevelNumberLoadsWithLargeIndicator () {
		Load (0);
		MenuScript menu = Menu ();
		Frame ();
		Handheld.started = false;
		Handheld.style = AndroidActivityIndicatorStyle.Small;
		menu.LoadLevelNumber (3);
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (Handheld.started);
		Assert.Equal (AndroidActivityIndicatorStyle.Large, Handheld.style);
		Frame ();
		Assert.True (menu == null);
	}

	[Fact]
	public void LevelCompletePopUpShowsSpriteThenLoadsMenu () {
		Open (2);
		GameObject done = LevelComplete ();
		done.SetActive (true);
		Frame ();
		Assert.Equal (13, Sound ());
		// Pop-up timing: the sprite is hidden at 2.5 s and shown again by 2.6 s. The level is
		// still 2 at 4.9 s, and the menu is loaded by 5.1 s.
		Run (2.5f);
		Assert.False (done.GetComponent<SpriteRenderer> ().enabled);
		Run (0.1f);
		Assert.True (done.GetComponent<SpriteRenderer> ().enabled);
		Run (2.3f);
		Assert.Equal (2, Application.loadedLevel);
		Handheld.started = false;
		Run (0.2f);
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (Handheld.started);
		Assert.Equal (AndroidActivityIndicatorStyle.Small, Handheld.style);
		Assert.True (done == null);
	}

	[Fact]
	public void PrinterLogsEveryHalfSecond () {
		Load (0);
		MenuScript menu = Menu ();
		string log = Log (() => {
			menu.StartCoroutine (MenuScript.Printer ());
			// In 1.2 s Printer logs "Called Static" three times, half a second apart.
			Run (1.2f);
		});
		Assert.Equal (3, Count (log, "Called Static"));
	}
}
