/*
 * Drives level 5's dress-up. Items dropped on the wrong target (Shoes on top, Glass on bot) open
 * no menu, and a begun drag shows the hint pointer. Each right drop opens its menu, and the menu's
 * pick sets the kitten's sprite and places a star on it. The loop pairs item, target, image and
 * setter by index, so all four arrays must follow the order of lfm.Menus.
 */
using UnityEngine.UI;

public class DressUpTests {

	[Fact]
	public void ItemsOnTheirTargetsOpenMenusAndDressTheKitten () {
		Load (5);
		LevelFiveManager lfm = DressUp ();
		Frame ();
		GameObject top = GameObject.Find ("top"), bot = GameObject.Find ("bot"), pointer = GameObject.Find ("Shoes").GetComponent<DragMe> ().aPointer;
		Drag (GameObject.Find ("Shoes"), top);
		Drag (GameObject.Find ("Glass"), bot);
		Assert.DoesNotContain (lfm.Menus, m => m.activeSelf);
		BeginDrag (GameObject.Find ("Scarf"));
		Assert.Equal (new Vector3 (1.05f, 1.73f, 0), pointer.transform.position);
		string[] items = { "Shoes", "Scarf", "Glass" };
		GameObject[] targets = { bot, top, top };
		Transform[] images = { lfm.iShoes, lfm.iScarf, lfm.iGlasses };
		System.Action<int>[] pick = { lfm.fSetShoes, lfm.fSetScarf, lfm.fSetGlasses };
		for (int i = 0; i < 3; i++) {
			Drag (GameObject.Find (items [i]), targets [i]);
			Frame ();
			Assert.True (lfm.Menus [i].activeSelf);
			pick [i] (1);
			Assert.Equal (7, Sound ());
			Image image = images [i].GetComponent<Image> ();
			Assert.Equal ((items [i] == "Glass" ? "glasses" : items [i].ToLower ()) + " 1", image.sprite.name);
			Assert.Equal (Color.white, image.color);
			Assert.Equal (images [i].position, GameObject.Find ("StarEffect(Clone)").transform.position);
			BeginDrag (GameObject.Find ("Shoes"));
			Frame ();
			Assert.False (lfm.Menus [i].activeSelf);
			// Only the third pick (i == 2) shows lvlComplete, so the first two set items are not
			// enough.
			Assert.Equal (i == 2, lfm.lvlComplete.activeSelf);
		}
	}
}
