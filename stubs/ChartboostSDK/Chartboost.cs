// Stand-in for the Chartboost ad service: shows no ad; logs each call and remembers the last
// location shown. Not Chartboost's code; only what the game calls.
using System;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ("Default");
		readonly string name;

		CBLocation (string name) { this.name = name; }

		public override string ToString () { return name; }
	}

	public static class Chartboost {
		public static CBLocation shown;

		public static void cacheInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost: interstitial cached at " + location);
		}

		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost: interstitial shown at " + location);
			shown = location;
		}
	}
}
