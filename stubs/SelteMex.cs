// Stand-in for the ad service: it shows no ad and prints what it was asked for.
using System;

namespace SelteMex {

	public static class MelrovikAds {
		public static void logScreen(string screen) => Console.WriteLine("ad screen: " + screen);

		public static void getInterestitial(string placement) => Console.WriteLine("interstitial: " + placement);

		// Nothing was bought.
		public static bool areAllAdsRemoved() => false;
	}

	public static class AdNetworkID_Android {
		public const string PACKAGE_NAME = "com.samplegamestudio.truckdriving";
	}
}
