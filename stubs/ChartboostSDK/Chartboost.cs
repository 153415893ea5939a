// Stand-in for the Chartboost ad SDK: no ads are fetched or drawn; it says what it would show.
using System;
using System.Collections.Generic;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ("Default");
		readonly string name;

		CBLocation (string name) {
			this.name = name;
		}

		public override string ToString () {
			return name;
		}
	}

	public static class Chartboost {
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation> ();

		public static void cacheInterstitial (CBLocation location) {
			cached.Add (location);
		}

		// A cached interstitial is shown once.
		public static void showInterstitial (CBLocation location) {
			if (cached.Remove (location))
				Console.WriteLine ("Chartboost: interstitial shown at " + location);
			else
				Console.WriteLine ("Chartboost: no interstitial cached at " + location);
		}
	}
}
