// A plain stand-in for the Heyzap ads SDK: no ads, no network; it prints each ad that would show.
using System;

namespace Heyzap {
	public class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start (string publisherId, int flags) { Console.WriteLine ("ads started for " + publisherId); }
	}

	public class HZBannerShowOptions { public string Position; }

	public class HZBannerAd { public static void ShowWithOptions (HZBannerShowOptions options) { Console.WriteLine ("banner ad at " + options.Position); } }

	public class HZVideoAd {
		static bool available;
		public static void Fetch () { available = true; }
		public static bool IsAvailable () { return available; }
		public static void Show () { available = false; Console.WriteLine ("video ad"); }
	}

	public class HZInterstitialAd { public static void Show () { Console.WriteLine ("interstitial ad"); } }
}
