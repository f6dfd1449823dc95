/*
 * Wraps the AdMob Android plugin in static calls for startup, interstitial request and display,
 * and banner show and hide. Every call returns at once when GlobalDefines.Instance.lockAds is set,
 * and only the Android branches do anything. Interstitials follow a request-then-show order:
 * RequestInterstitialAds loads one and ShowInterstitialAds displays it only once it is ready.
 */
using UnityEngine;

public class MaxiAds
{
	private const string YourPublisherIdAndroid = "YOUR_ANDROID_PUBLISHER_ID";
	private const string YourPublisherIdIos = "YOUR_IOS_PUBLISHER_ID";
	const AdMobAndroidAd BannerSize = AdMobAndroidAd.Banner;
	const AdMobAdPlacement Alignment = AdMobAdPlacement.BottomCenter;
	
	public static void Init() {
		if (GlobalDefines.Instance.lockAds)
			return;
		
		if (Application.platform == RuntimePlatform.Android){
			AdMobAndroid.init( YourPublisherIdAndroid );
			AdMobAndroid.refreshAd();
		
		} else if ( Application.platform == RuntimePlatform.IPhonePlayer ){
			
		}
		// Init ends with the banner destroyed, so a banner appears only after a later
		// SetVisible(true).
		SetVisible(false);
		
		
	}
	public static void RequestInterstitialAds(){
		if (GlobalDefines.Instance.lockAds)
			return;
		
		if (Application.platform == RuntimePlatform.Android){
			AdMobAndroid.requestInterstital(YourPublisherIdAndroid);
		
		} else if ( Application.platform == RuntimePlatform.IPhonePlayer ){
			
		}
		
	
	}
	public static void ShowInterstitialAds(){
			
		if (GlobalDefines.Instance.lockAds)
			return;
		if (Application.platform == RuntimePlatform.Android){
			// When nothing has finished loading, the call does nothing and the chance is not
			// retried here.
			if(AdMobAndroid.isInterstitalReady())
				AdMobAndroid.displayInterstital();
		
		} else if ( Application.platform == RuntimePlatform.IPhonePlayer ){
			
			
		}
		
		
		
		
	}
	
	
	public static void SetVisible(bool isVisible){
		if (GlobalDefines.Instance.lockAds)
			return;
		if(isVisible)
		{
			if (Application.platform == RuntimePlatform.Android){
				// The ad is refreshed first, then a standard-size banner is created at the bottom
				// centre.
				AdMobAndroid.refreshAd();
				AdMobAndroid.createBanner( BannerSize , Alignment);
			
			} else if ( Application.platform == RuntimePlatform.IPhonePlayer ){
				
				
			}
		}else{
			if (Application.platform == RuntimePlatform.Android){
				AdMobAndroid.destroyBanner();
			} else if ( Application.platform == RuntimePlatform.IPhonePlayer ){
				
				
			}
		}
	}

}
