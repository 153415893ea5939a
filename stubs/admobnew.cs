// Stand-in for the AdMob interstitial helper: no ad is loaded or drawn; it says one was asked for.
using System;

public class admobnew {
	public static void showinerstial () {
		Console.WriteLine ("AdMob: interstitial asked for");
	}
}
