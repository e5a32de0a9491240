// Plain stand-ins for the StartApp, Unity Ads, Heyzap and AdMob services, not the services
// themselves: each ad shown or asked for is a line on standard output.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init() { }

		public static void loadAd() { }

		public static void showAd() => Console.WriteLine("StartApp ad shown");
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode) => initialized = true;

		public static bool IsReady() => initialized;

		public static void Show() => Console.WriteLine("Unity ad shown");
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start(string publisherId, int flags) { }
	}

	public static class HZVideoAd
	{
		static bool fetched;

		public static void Fetch() => fetched = true;

		/// <summary>True once fetched and not yet shown.</summary>
		public static bool IsAvailable() => fetched;

		public static void Show()
		{
			fetched = false;
			Console.WriteLine("Heyzap video shown");
		}
	}
}

public static class Admob
{
	/// <summary>Setting it true asks for an interstitial.</summary>
	public static bool showInterstitial
	{
		set
		{
			if (value)
				Console.WriteLine("AdMob interstitial requested");
		}
	}
}
