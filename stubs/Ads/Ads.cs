// Stand-ins for the ad SDKs (Chartboost, Heyzap, Leadbolt) and the AdMob plugin, which are not on this
// machine: each logs what it was asked to do and shows nothing.
using UnityEngine;

namespace Chartboost
{
	public static class CBBinding
	{
		public static void init(string appId, string appSignature) { Host.Write("ad: Chartboost init " + appId); }
		public static void showInterstitial(string location) { Host.Write("ad: Chartboost interstitial " + location); }
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(string publisherId, int options) { Host.Write("ad: Heyzap start " + publisherId); }
}

public static class HZInterstitialAd
{
	public static void show(string tag) { Host.Write("ad: Heyzap interstitial " + tag); }
}

public static class AdController
{
	public const int TYPE_DISPLAY = 1;
	public static void initAdWithSectionId(string sectionId, int type) { Host.Write("ad: Leadbolt init " + sectionId); }
	public static void loadAdToCache() { Host.Write("ad: Leadbolt cache"); }
	public static void loadAd() { Host.Write("ad: Leadbolt display ad"); }
}

namespace com.example.googleplayplugin
{
	public class playads
	{
		bool loading;

		public void playintads(string unitId)
		{
			loading = true;
			Host.Write("ad: AdMob loading interstitial " + unitId);
		}

		public bool isInterstitialLoaded() { return loading; }

		public void displayInterstitial() { Host.Write("ad: AdMob interstitial shown"); }
	}
}
