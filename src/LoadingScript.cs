/*
 * Acts as a transit scene: it shows only the first loading sprite and frees memory. After one
 * frame it may show an interstitial and wait for it to close, then loads the scene named in
 * LOADINGTOSCENE.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class LoadingScript : MonoBehaviour
{
    public List<GameObject> LoadingSprite;
    
    void Awake()
    {
        System.GC.Collect();
    }
    
    void OnEnable()
    {
        AdMobAndroidManager.interstitialDismissingScreenEvent += DismisEvent;
    }

    void OnDisable()
    {
        AdMobAndroidManager.interstitialDismissingScreenEvent -= DismisEvent;
    }
    
    void DismisEvent()
    {
         GlobalDefines.Instance.OPENADS = false;
         MaxiAds.RequestInterstitialAds();
         AdMobAndroid.refreshAd();
    }
    void FailedEvent(string error)
    {
        Debug.Log("interstitialFailedToReceiveAdEvent: " + error);
         GlobalDefines.Instance.OPENADS = false;
    }
    
    void Start()
    {
        for (int i = 0; i < LoadingSprite.Count; i++)
	    {
		    LoadingSprite[i].active=false;
	    }
	    
	    // LoadingSprite must have at least one entry.
	    LoadingSprite[0].active=true;
	    
	    System.GC.Collect();
        Resources.UnloadUnusedAssets();
        
        StartCoroutine(change_To_Next_Scene());
    }
    
    IEnumerator change_To_Next_Scene()
    {
	    yield return new WaitForEndOfFrame();
	    if (GlobalDefines.Instance.OPENADS)
		{
	        // An ad is shown only when OPENADS is set, an interstitial is ready, the target is
	        // SubMenu, and the move did not come from the AutoRun Indo button.
	        if (AdMobAndroid.isInterstitalReady() && GlobalDefines.Instance.LOADINGTOSCENE == "SubMenu" && GlobalDefines.Instance.ISFROMAUTO == false)
	        {
	            MaxiAds.ShowInterstitialAds();
	            // DismisEvent clears OPENADS when the ad closes, which ends this per-frame wait.
	            // It also requests the next ad.
	            while (GlobalDefines.Instance.OPENADS)
	                yield return null;
	        }
	    }
	    Application.LoadLevel(GlobalDefines.Instance.LOADINGTOSCENE);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
