
/// <summary>
/// Covers level 6's juicer and two scene helpers. The juicer's state lives in the static
/// JuiceMakerDropMe.isFilled. With the flag set before the first frame, a glass on the kitten or
/// the juicer leaves the kitten still and the flag clear. Fruit on the juicer then sets the flag
/// and plays Juicing, and a glass on the kitten plays Sipping and clears it again. FollowMouse and
/// StainCC track Input.mousePosition, with StainCC shifted by its corre offset.
/// SpritePositionSetter puts a sprite at a fraction of the screen at z 990.
/// </summary>
public class JuiceAndHelperTests {

	[Fact]
	public void FruitFillsTheJuicerAndTheGlassMakesTheKittenSip () {
		Open (6);
		GameObject canvas = Make ("Canvas");
		canvas.AddComponent<Canvas> ();
		GameObject kitten = Make ("Kitten", canvas), juicer = Make ("JuicerBase", canvas);
		Animator sip = kitten.AddComponent<Animator> (), juice = juicer.AddComponent<Animator> ();
		kitten.AddComponent<DropMe> ();
		Add<JuiceMakerDropMe> (juicer, j => j.kitten = sip);
		GameObject fruit = Image ("Orange", canvas), glass = Image ("Glass", canvas);
		fruit.AddComponent<DragMeSolo> ();
		glass.AddComponent<DragMeSolo> ();
		JuiceMakerDropMe.isFilled = true;
		Frame ();
		Drag (glass, kitten);
		Drag (glass, juicer);
		Assert.Null (sip.state);
		Assert.False (JuiceMakerDropMe.isFilled);
		Drag (fruit, juicer);
		Assert.True (JuiceMakerDropMe.isFilled);
		Assert.Equal ("Juicing", juice.state);
		Drag (glass, kitten);
		Assert.Equal ("Sipping", sip.state);
		Assert.False (JuiceMakerDropMe.isFilled);
	}

	[Fact]
	public void FollowersStayAtThePointer () {
		Open (4);
		GameObject follower = Make ("follower");
		follower.AddComponent<FollowMouse> ();
		GameObject sco = Make ("sco"), stain = Make ("stain");
		Add<StainCC> (sco, s => s.corre = new Vector3 (100, 0, 0));
		stain.AddComponent<StainCC> ();
		Input.mousePosition = new Vector3 (600, 300, 0);
		Frame ();
		Vector3 p = follower.transform.position;
		Assert.Equal (5f / 3 - 0.8f, p.x, 4);
		Assert.Equal (0.4f, p.y, 4);
		Assert.Equal (0, p.z);
		Assert.Equal (0, sco.transform.position.x, 4);
		Assert.Equal (5f / 3, stain.transform.position.x, 4);
		Input.mousePosition = new Vector3 (500, 0, 0);
		Frame ();
		Assert.Equal (-2.5f, follower.transform.localPosition.y);
		Assert.Equal (-5, stain.transform.position.y, 4);
	}

	[Fact]
	public void SpritePositionSetterPlacesAtScreenFraction () {
		Open (1);
		GameObject g = Make ("sprite");
		Add<SpritePositionSetter> (g, s => {
			s.x = 1;
			s.y = 0.5f;
		});
		Frame ();
		Assert.Equal (25f / 3, g.transform.position.x, 4);
		Assert.Equal (0, g.transform.position.y, 4);
		Assert.Equal (990, g.transform.position.z);
	}
}
