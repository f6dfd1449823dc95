/*
 * Runs the start menu: Start hooks the language and full-screen buttons, then
 * startingGetInfoRegister waits half a second, reads the hardware address and the stored
 * "MCP"/"EXC" values into lReg, and shows the button set for the current language. On the first
 * run it goes through logoStart; otherwise it waits briefly. Either way delayIn removes the logo,
 * plays the first clip, and wires every menu button to klikTombol. klikTombol picks an action from
 * the button's name. ChangeLang lets the player switch language through a picker prefab and saves
 * the choice.
 */
using UnityEngine;
using System.Collections;


public class AutoRun : MonoBehaviour
{
	public UIButton btnFullScreen;
	string myHD;
	public libreg lReg = new libreg();
	private UI classUI = new UI();
	
	public GameObject lakom;
    public GameObject Bobby;
	public PackedSprite logoMaxi;
	
	//sound
	public AudioSource sfx_AutoRun;
	/// <summary>
	/// PlaySFX indexes this array, and delayIn always plays index 0, so at least one clip must be
	/// assigned.
	/// </summary>
	public AudioClip[] sfx_list;
	
	// Click button
	private static bool firstRun = true;
	/// <summary>
	/// tombol needs six assigned buttons, because delayIn wires indices 0 to 5 and klikTombol
	/// matches the names tombol0 to tombol5.
	/// </summary>
	private static int maxTombol = 6;
	public UIButton[] tombol = new UIButton[maxTombol];
	private bool sudahRegis = true;

	public UIButton BtnLangIndo;
	public UIButton BtnLangEng;
	
	string egID = "BBBI";
	
    IEnumerator startingGetInfoRegister()
    {
	    yield return new WaitForSeconds(.5f);
	    print("Autorun starting get wifi info");
	    // prepareMacAddr is called before GetFixAddress reads the address into myHD.
	    Hardware.Instance.prepareMacAddr();
	    print("Autorun yield returned!");
	    myHD = lReg.GetFixAddress();
	    print("HD -> "+myHD.ToString());
	    
		print("convert2Bin : 1 --> "+lReg.convert2Bin("AZ"));
		if(PlayerPrefs.GetString("MCP") != null){
			string _MCP = PlayerPrefs.GetString("MCP");
			string _EXC = PlayerPrefs.GetString("EXC");
			lReg.MCP = _MCP;
			lReg.EXC = _EXC;
		}else{
			lReg.MCP = string.Empty;
			lReg.MCP = string.Empty;
		}
		
		// Any LANGUAGE value other than "Indo" takes the second branch, which shows tombol4,
		// tombol5 and BtnLangEng instead of tombol0, tombol1 and BtnLangIndo.
		if(GlobalDefines.Instance.LANGUAGE == "Indo")
		{
			tombol[0].gameObject.active = true;
			tombol[4].gameObject.active = false;
			tombol[1].gameObject.active = true;
			tombol[5].gameObject.active = false;
			BtnLangEng.gameObject.active = false;
			BtnLangIndo.gameObject.active = true;
			
		}else{
			tombol[0].gameObject.active = false;
			tombol[4].gameObject.active = true;
			tombol[1].gameObject.active = false;
			tombol[5].gameObject.active = true;
			BtnLangEng.gameObject.active = true;
			BtnLangIndo.gameObject.active = false;
		}
		
		tombol[2].gameObject.active = false;
		btnFullScreen.gameObject.active = true;
		
			// firstRun is static, so its value outlives a reload of this scene. It is cleared only
			// in starting.
			if (firstRun)
			{
				print("first");  
				StartCoroutine(logoStart());
			}
			
			else
			{
				
				print ("not first");
		    	StartCoroutine(delayIn(0.01f));
			}
		
    }
	
	void OnEnable()
	{
		// The handler is added on enable and removed on disable, so the static event never calls
		// into a disabled menu.
		AdMobAndroidManager.interstitialDismissingScreenEvent += DismisEvent;
	}
	
	void OnDisable()
	{print("isCalled");
		AdMobAndroidManager.interstitialDismissingScreenEvent -= DismisEvent;
	}
	
		
	void DismisEvent()
	{
		// An exit button shows an interstitial first, so the app quits only when the player closes
		// that ad.
		Application.Quit();
	}
	
	void FailedEvent( string error )
	{
		Debug.Log( "interstitialFailedToReceiveAdEvent: " + error );
		Application.Quit();
	}
	
    // Use this for initialization
    void Start()
    {
		BtnLangEng.SetValueChangedDelegate( changeLang );
		BtnLangIndo.SetValueChangedDelegate( changeLang );
		GlobalDefines.Instance.PERLUKOMENSUBMENU = true;
		
		egID = "BBBI";
		
		StartCoroutine(startingGetInfoRegister());
		btnFullScreen.SetValueChangedDelegate( goFullScreen );
    }
	
	void goFullScreen(IUIObject obj)
	{
		Module.isFullScreen = !Module.isFullScreen;
		Module.setFullScreen(Module.isFullScreen);
	}
    
    
    IEnumerator logoStart()
    {
        yield return new WaitForEndOfFrame();
        StartCoroutine(delayIn(0f));
    }

    void starting(EZAnimation anim)
    {
        // As an animation callback this clears firstRun and calls delayIn after 3 seconds.
        firstRun = false;
        StartCoroutine(delayIn(3));
    }

    IEnumerator delayIn(float sec)
    {
        yield return new WaitForSeconds(sec);
        foreach (UIButton uib in tombol)
        {
            // Each button is reset to scale 1 when its GameObject still exists.
            if (uib.gameObject)
            {
                uib.transform.localScale = new Vector3(1,1,1);
            }
        }

        
        Destroy(logoMaxi.gameObject);
        logoMaxi = null;
        PlaySFX(0, 0.0f);
        lakom.SetActiveRecursively(true);
	    Bobby.SetActiveRecursively(true);
        
        // Buttons get their handler and their tombol0 to tombol5 names only here, so clicks before
        // delayIn has run do nothing.
        int i = 0;
        while (i < maxTombol)
        {
            tombol[i].SetValueChangedDelegate(klikTombol);
            tombol[i].name = "tombol" + i;
            i++;
        }
    }

    // Update is called once per frame
    private void Update()
    {
    }
    
    void goRegister()
    {
        Application.LoadLevel("Register-Indo");
    }

    public void klikTombol(IUIObject obj)
    {
        UIButton uib = obj as UIButton;
        if(obj.name == "tombol0")
        {
            uib.SetControlState(UIButton.CONTROL_STATE.ACTIVE);			
			GlobalDefines.Instance.LANGUAGE = "Indo";
			classUI.gameLanguage = GlobalDefines.Instance.LANGUAGE;
			sfx_AutoRun.Stop();
            // Only the Indo start path sets ISFROMAUTO, which makes LoadingScript skip its
            // interstitial before SubMenu.
            GlobalDefines.Instance.ISFROMAUTO = true;
            GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
            Application.LoadLevel("loading");
        }else if(obj.name == "tombol4")
        {
            GlobalDefines.Instance.LANGUAGE = "Eng";
			classUI.gameLanguage = GlobalDefines.Instance.LANGUAGE;
			sfx_AutoRun.Stop();
			GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
			Application.LoadLevel("loading");
        }else if(obj.name == "tombol1" || obj.name == "tombol5")
		{
			// If an ad is ready, quitting is left to DismisEvent. Otherwise the app quits at once.
			if(AdMobAndroid.isInterstitalReady())
            {
                MaxiAds.ShowInterstitialAds();
            }
            else
            {
                Application.Quit();
            }
		}else if(obj.name == "tombol2")
        {
            uib.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
            goRegister();
        }else if(obj.name == "tombol3")//credit
        {
			uib.SetControlState(UIButton.CONTROL_STATE.ACTIVE);            
			GlobalDefines.Instance.LOADINGTOSCENE = "Credit";
            Application.LoadLevel("loading");
        }
    }
    
    void changeLang(IUIObject obj)
	{
		StartCoroutine("ChangeLang");
	}
	
	IEnumerator ChangeLang()
	{
		// The loop yields once per frame until PilihBahasa destroys the picker after a choice. By
		// then it has set LANGUAGE.
		GameObject pilihBahasa = Instantiate(Resources.Load("Common/Pilih Bahasa", typeof(GameObject))) as GameObject;
		while (pilihBahasa != null)
			yield return null;
		tombol[3].soundOnClick.Play();
		if(GlobalDefines.Instance.LANGUAGE == "Eng")
		{
			BtnLangIndo.gameObject.active = false;
			BtnLangEng.gameObject.active = true;
			tombol[0].gameObject.active = false;
			tombol[4].gameObject.active = true;
			tombol[1].gameObject.active = false;
			tombol[5].gameObject.active = true;
		}else{
			BtnLangIndo.gameObject.active = true;
			BtnLangEng.gameObject.active = false;
			tombol[0].gameObject.active = true;
			tombol[4].gameObject.active = false;
			tombol[1].gameObject.active = true;
			tombol[5].gameObject.active =false;
		}
		
		// The choice is saved under the "Language" key.
		PlayerPrefs.SetString("Language", GlobalDefines.Instance.LANGUAGE);
		PlayerPrefs.Save();
	}
    
	private void PlaySFX(int index, float delay) {
        sfx_AutoRun.audio.clip = sfx_list[index];
        // The cast to ulong truncates the delay, so 0.0f plays at once.
        sfx_AutoRun.Play((ulong)delay);
    }
}
