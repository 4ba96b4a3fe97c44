// Stand-in for the Google Mobile Ads SDK: the two classes that the game's ad interfaces name.
// Nothing calls a member of either. Not Google's code.

namespace GoogleMobileAds.Api {
	public class AdSize {
	}

	public class AdRequest {
	}
}
