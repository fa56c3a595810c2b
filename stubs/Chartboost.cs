// Stand-in for the Chartboost ad service: it only says what was cached and shown.
using System;

namespace ChartboostSDK {

	public class CBLocation {

		public static readonly CBLocation Default = new CBLocation("Default");
		public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost {

		static void Say(string what, CBLocation location)
		{
			Console.WriteLine("Chartboost: " + what + " at " + location);
		}

		public static void cacheInterstitial(CBLocation location) { Say("interstitial cached", location); }
		public static void showInterstitial(CBLocation location) { Say("interstitial shown", location); }
		public static void cacheRewardedVideo(CBLocation location) { Say("rewarded video cached", location); }
		public static void cacheMoreApps(CBLocation location) { Say("more apps cached", location); }
		public static void showMoreApps(CBLocation location) { Say("more apps shown", location); }
	}
}
