/*
 * Holds app-wide settings and navigation state in one lazily created shared object. Volumes, the
 * fullscreen flag and the last user are loaded from PlayerPrefs when it is constructed. Only the
 * sound, music and fullscreen setters write back to PlayerPrefs; every other property lives in
 * memory only. SubMenu stores PROMOSCENE before loading another scene, and InAppMenu reads it to
 * pick its background.
 */
using UnityEngine;

public class GlobalDefines
{
	/// <summary>
	/// Set by the first constructor call and returned by Instance from then on.
	/// </summary>
	protected static GlobalDefines instance;
	
	protected OptionState optionState;
	protected int iconLatar;
	public bool lockAds;
	public bool lockKatalog = true;

	protected bool isFromAuto = false;
	protected bool openAds = true;

	//default volume nilainya antara 0.0 sampai dengan 1.0
	protected float soundVolume = PlayerPrefs.GetFloat("Sound_Volume", 0.5f);
	protected float musicVolume = PlayerPrefs.GetFloat("Music_Volume", 0.7f);
	protected int isFullScreen = PlayerPrefs.GetInt("Full_Screen", 1);

	protected EnterNameState enterNameState = EnterNameState.onIdle;
	/// <summary>
	/// -1 means no stored user index; the setter does not persist changes.
	/// </summary>
	protected int lastUserIdx = PlayerPrefs.GetInt("Last_User_Idx", -1);
	protected string lastUserName = PlayerPrefs.GetString("Last_User_Name", string.Empty);
	protected ListBox _UserName = new ListBox();

	protected string promoScene = string.Empty;
	protected string loadingToScene = string.Empty;

	protected bool perluKomen = true;
	
	protected string language = "Indo";

	public GlobalDefines()
	{
		// A second construction logs an error and returns, so instance keeps pointing to the first
		// object.
		if(instance != null)
		{
			Debug.LogError("Cannot have two instances of singleton. Self destruction in 3...");
			return;
		}
		instance = this;
	}

	public static GlobalDefines Instance
	{
		get{
			if(instance == null)
			{
				// The constructor assigns instance itself, so the result of new can be discarded.
				new GlobalDefines();
			}
			return instance;
		}
	}

	public bool OPENADS
	{
		get{ return openAds; }
		set{ openAds = value; }
	}
	
	public bool ISFROMAUTO
	{
		get{ return isFromAuto; }
		set{ isFromAuto = value; }
	}

	public float DEFAULT_SOUND_VOLUME
	{
		get{ return soundVolume; }
		set
		{
			soundVolume = value;
			PlayerPrefs.SetFloat("Sound_Volume", soundVolume);
		}
	}

	public float DEFAULT_MUSIC_VOLUME
	{
		get{ return musicVolume; }
		set
		{
			musicVolume = value;
			PlayerPrefs.SetFloat("Music_Volume", musicVolume);
		}
	}

	public int IS_FULL_SCREEN
	{
		get{ return isFullScreen; }
		// Stored as an int flag, defaulting to 1 when no value is saved.
		set{ 
			isFullScreen = value;
			PlayerPrefs.SetInt("Full_Screen", isFullScreen);
		}
	}


	public OptionState OPTION_STATE
	{
		get{ return optionState; }
		set{ optionState = value; }
	}

	public EnterNameState ENTER_NAME_STATE
	{
		get{ return enterNameState; }
		set{ enterNameState = value; }
	}

	public int LAST_USER_INDEX
	{
		get{ return lastUserIdx; }
		set{ lastUserIdx = value; }
	}

	public ListBox USER_NAME
	{
		get{ return _UserName; }
		set{ _UserName = value; }
	}


	public string LAST_USER_NAME
	{
		get{ return lastUserName; }
		set{ lastUserName = value; }
	}


	public string LOADINGTOSCENE
	{
		get{ return loadingToScene; }
		set{ loadingToScene = value; }
	}

	public string PROMOSCENE
	{
		get{ return promoScene; }
		set{ promoScene = value; }
	}

	public bool PERLUKOMENSUBMENU
	{
		get{ return perluKomen; }
		set{ perluKomen = value; }
	}

	public int ICONLATAR
	{
		get{ return iconLatar; }
		set{ iconLatar = value; }
	}


	public string LANGUAGE
	{
		get{ return language; }
		set{ language = value; }
	}

}
