// Stand-in for the AdMob Android plug-in (AdMobAndroid, AdMobAndroidManager and its enums): no ad is
// ever ready; banner and interstitial calls are traced as [ad].
using System;
using UnityEngine;

public enum AdMobAndroidAd { Banner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static void init(string publisherId) { Engine.Trace("ad", "init " + publisherId); }

	public static void refreshAd() { Engine.Trace("ad", "refresh banner"); }

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement) { Engine.Trace("ad", "create banner " + type + " " + placement); }

	public static void destroyBanner() { Engine.Trace("ad", "destroy banner"); }

	public static void requestInterstital(string publisherId) { Engine.Trace("ad", "request interstitial " + publisherId); }

	public static bool isInterstitalReady() { return false; }

	public static void displayInterstital() { Engine.Trace("ad", "display interstitial"); }
}

public class AdMobAndroidManager
{
	// Never raised: no interstitial is ever shown, so none is dismissed and no handler is kept.
	public static event Action interstitialDismissingScreenEvent { add { } remove { } }
}
