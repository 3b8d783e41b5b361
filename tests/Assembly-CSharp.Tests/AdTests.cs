/*
 * Puts all four ad scripts on one object, runs frames before and after an Escape press, then
 * checks the log lines each ad SDK call writes and how often they appear.
 */
using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
	[Fact]
	public void EachAdScriptAsksItsSdk()
	{
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<ChartBoost>();
		ads.AddComponent<HeyZap>();
		ads.AddComponent<CallLeadbolt>();
		ads.AddComponent<AdmobInterstitial>();
		Host.Frames(3);
		Host.Key(KeyCode.Escape);
		Host.Frames(2);
		Assert.Equal(2, Count("ad: Chartboost interstitial"));
		Assert.True(Logged("ad: Heyzap start") && Logged("ad: Heyzap interstitial"));
		Assert.True(Logged("ad: Leadbolt display ad"));
		Assert.True(Logged("ad: AdMob loading interstitial"));
		Assert.Equal(1, Count("ad: AdMob interstitial shown"));
	}
}
