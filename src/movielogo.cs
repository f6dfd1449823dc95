using UnityEngine;
using System.Collections;

public class movielogo : MonoBehaviour
{
	public PlayMovie	playMovie;	
	public Texture		blackTexture;	
	public AudioSource	movieVolume;
	
	protected int sequence;
	
	// variabel untuk MobileMovieTexture.
	public MobileMovieTexture playMobileMovie;
	protected int mobileSequence;
	protected bool keepAspectRatio = true;
	protected float fadeTime = 2f;
	protected float alphaFadeValue = 1;
	

	void Awake () {
		MaxiBuy.Instance.Init("0006", "Bobby Bola Bermain Bersama Batita");
	}

	void Start () {
		// Memsisi properti OPENADS pada class GlobalDEfines yang ada pada script ini dengan boolean.
		GlobalDefines.Instance.OPENADS = true;
		
		// Menyembunyikan kursor.
		Screen.showCursor = false;
		
		// Perintah yang dijalankan pertamkali di method ini.
		InAppMaxi.Instance.init();
		
		// Mengambil bahasa dari PlayerPrefs jika sudah tersimpan.
		if( PlayerPrefs.HasKey ("Language") ) {
			GlobalDefines.Instance.LANGUAGE = PlayerPrefs.GetString("Language");
		} else {
			// PlayerPrefs berisi Language dengan nilai Indo lalu dikonversi ke bentuk string
			PlayerPrefs.SetString ("Language", GlobalDefines.Instance.LANGUAGE);
			PlayerPrefs.Save ();
		}
		
		// Menjadikan layar penuh.
		Module.setFullScreen (true);
		
		movieVolume.volume 	= 1f;
		playMovie.gameObject.active = false; // Menonaktifkan objek PlayMovie
		
		playMobileMovie.gameObject.transform.position = new Vector3( playMobileMovie.gameObject.transform.position.x,
		                                                                -1000f, playMobileMovie.gameObject.transform.position.z );
		playMobileMovie.Path = "Movie/Logo.ogv";
		playMobileMovie.onFinished += this.FinishedPlayDeveloper;
	}


	void FinishedPlayDeveloper( MobileMovieTexture sender ){
		// Menghentikan audio video.
		playMobileMovie.GetComponent<AudioSource>().Stop();
		
		// Menjadikan property clip dari playMobileMovie menjadi kosong.
		playMobileMovie.GetComponent<AudioSource>().clip = null;
		
		
		// Melakukan satu kegiatan pemutaran video singkat berikutnya.
		playMobileMovie.Path = "Movie/Jingle-"+GlobalDefines.Instance.LANGUAGE+".ogv";
		// Melepas delegate ini agar tidak dipanggil lagi saat video jingle selesai.
		playMobileMovie.onFinished -= this.FinishedPlayDeveloper;
		// Menerima satu delegate lagi dengan memanggil method(this.FinishedPlayOpening)
		playMobileMovie.onFinished += this.FinishedPlayOpening;
		
		// Baca prosedur yang akan dilakukan secara berurutan.
		mobileSequence = 350;
	}
	
	void FinishedPlayOpening( MobileMovieTexture sender ){
		
		// Menghentikan audio video.
		playMobileMovie.GetComponent<AudioSource>().Stop();
		
		// Menjadikan property clip dari playMobileMovie menjadi kosong.
		playMobileMovie.GetComponent<AudioSource>().clip = null;
		
		// Menghancurkan movie pada PlayMovie.
		playMovie.DestroyMovie();
		
		// Melakukan pengecekan manakala ada data pada playerprefs dengan
		// nama UnlockPremium.
		if(PlayerPrefs.HasKey("UnlockPremium")){
			
			// Jika valuenya satu, atau dua dan pembelian sudah ada,
			// maka iklan dikunci.
			if(PlayerPrefs.GetInt ("UnlockPremium") == 1 || (PlayerPrefs.GetInt ("UnlockPremium") == 2 && MaxiBuy.Instance.HaveBuy)) {
				// Memberikan nilai true pada class GlobalDefines status true.
				GlobalDefines.Instance.lockAds = true;
			}
			else {
				PlayerPrefs.DeleteKey("UnlockPremium");
			}
		}
		else{
			// Melakukan pengecekan pembelian.
			InAppMaxi.Instance.cekAlreadyBuy();
		}
		
		// Menyiapkan iklan lalu menyembunyikannya.
		MaxiAds.Init();
		MaxiAds.RequestInterstitialAds();
		MaxiAds.SetVisible(false);
		
		// Load ulangan halaman AutoRun pertama kali dipanggil
		Application.LoadLevel( "AutoRun" );
		sequence = 800;
		
		// Menampilkan kembali kursor.
		Screen.showCursor = true;
	}
	
	void OnGUI () {
		
		GUI.color = new Color( alphaFadeValue,
		                       alphaFadeValue,
		                       alphaFadeValue,
		                       alphaFadeValue );
		GUI.DrawTexture( new Rect (0, 0, Screen.width, Screen.height),
		                blackTexture, ScaleMode.StretchToFill);
		
		switch (sequence) {
			
			// Melakukan fade sesuai urutan sequence.
			case 0:
				alphaFadeValue = Mathf.Clamp01 (alphaFadeValue - Time.deltaTime / fadeTime);
				if ( alphaFadeValue == 0 ) 
					sequence = 100;
				break;
		
			case 100: 
				break;
		
			case 150:
				alphaFadeValue = Mathf.Clamp01 (alphaFadeValue+ Time.deltaTime / fadeTime);
				if ( alphaFadeValue >= 1 ) {
					alphaFadeValue = 1;
					sequence = 200;
				}
				break;
		
			case 200:
				playMovie.DestroyMovie();
				Application.LoadLevel( "AutoRun" );
				sequence = 800;
				Screen.showCursor = true;
				break;
		}
	}
	
	void SetAspectRatio () {
		if ( GlobalDefines.Instance.LAST_USER_INDEX == -1) {
			if(this.keepAspectRatio){
			}
		} else {
			if (Screen.fullScreen){
			}
		}
	}
	
	void LateUpdate () {
		
		// Menghentikan pemutaran video ketika layar ditap di sembarang tempat.
		//---------------------------------------------------------------------------------
		if ( Input.GetMouseButtonDown (0) && playMobileMovie.isPlaying ) {
			playMobileMovie.Stop();
			playMobileMovie.GetComponent<AudioSource>().Stop();
			playMobileMovie.GetComponent<AudioSource>().clip = null;
		}
		
		if ( sequence == 100 && Input.GetMouseButtonDown (0)) {
			if( Time.timeScale > 0f ){}
		}
		else{}
		// Mengatur urutan pemutaran video dengan mobileMovieTexture.
		//--------------------------------------------------------------------------------------------
		switch(mobileSequence){
		
		// Urutan pemutaran video logo.
		// =============================================================================
		case 0:
			// Menjalankan IEnumerator CopyMovieToDataFolder()
			StartCoroutine( CopyMovieToDataFolder() );
			mobileSequence = 50;
			break;
		case 50: break;
		case 100:
			mobileSequence = 150; break;
		case 150:
			mobileSequence = 200; break;
		case 200:
			// Memutar audio dan video logo.
			playMobileMovie.GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("Movie/Logo");
			playMobileMovie.GetComponent<AudioSource>().volume = 1f;
			playMobileMovie.GetComponent<AudioSource>().Play();
			playMobileMovie.gameObject.transform.position = new Vector3( playMobileMovie.gameObject.transform.position.x,
			                                                                0, playMobileMovie.gameObject.transform.position.z );
			playMobileMovie.Play();
			mobileSequence = 300;
			break;
		case 300: 
			break;
		// =============================================================================
	
		// Urutan pemutaran video jingle setelah video logo selesai.
		// =========================================================================
		case 350: 
			// Menyalin file video jingle.
			StartCoroutine( CopyMovieToDataFolder() );
			mobileSequence = 380;
			break;
		case 400:
			// Menghentikan audio sebelumnya dan menyembunyikan video.
			playMobileMovie.GetComponent<AudioSource>().Stop();
			playMobileMovie.GetComponent<AudioSource>().clip = null;
			playMobileMovie.gameObject.transform.position = new Vector3( playMobileMovie.gameObject.transform.position.x,
			                                                                -1000f, playMobileMovie.gameObject.transform.position.z );
			mobileSequence = 500;
			break;
		case 500: 
			mobileSequence = 600;
			break;
		case 600:
			// Memutar audio dan video jingle sesuai bahasa.
			if(GlobalDefines.Instance.LANGUAGE == "Indo"){
				playMobileMovie.GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("Movie/Jingle-Indo");
			}
			else{
				playMobileMovie.GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("Movie/Jingle-Eng");
			}
			playMobileMovie.GetComponent<AudioSource>().volume = 1.0f;
			playMobileMovie.GetComponent<AudioSource>().Play();
			playMobileMovie.gameObject.transform.position = new Vector3( playMobileMovie.gameObject.transform.position.x,
			                                                                0, playMobileMovie.gameObject.transform.position.z );
			playMobileMovie.Play();
			mobileSequence = 700;
			break;
	// =========================================================================
		}
	}
	
	// COROUTINE.
	IEnumerator CopyMovieToDataFolder (){
		
		// Menampung hasil pembacaan file video.
		//---------------------------------------------
		WWW loadAsset;
		
		// Membaca file video dari streaming assets atau dari OBB.
		if(MaxiOBB_GlobalDefines.Instance.USE_INTERNAL_STREAMING_ASSETS)
		{
			if(Application.platform == RuntimePlatform.Android){
				loadAsset = new WWW( Application.streamingAssetsPath + "/" + playMobileMovie.Path );
			}else{
				loadAsset = new WWW( "file://" + Application.streamingAssetsPath + "/" + playMobileMovie.Path );
			}
			
			yield return loadAsset;
		}
		else{
			loadAsset = new WWW(MaxiOBB.Instance.GetOBBPath(playMobileMovie.Path, "main"));
			yield return loadAsset;
		}
		

		// Menyimpan isi file ke folder data.
		//---------------
		ES2.SaveRaw( loadAsset.bytes, Application.persistentDataPath + "/" + playMobileMovie.Path );
		
		// Menjadikan loadAsset sama dengan kosong.
		//-----------------------------------------
		loadAsset = null;
		
		// Lakukan beberapa keputusan diantara 2 file berupa video.
		//----------------------------------------------------------
		if(mobileSequence == 50) {
			mobileSequence = 100;
		} else {
			mobileSequence = 400;
		}
	}
	
	void OnApplicationQuit (){		
	}
	
	void OnApplicationFocus(bool focus){
		if(!Application.isEditor)
		{
			if(!focus){
				Time.timeScale = 0.0f;
				AudioListener.pause = true;
			}else{
				Time.timeScale = 1.0f;
				AudioListener.pause = false;
			}
		}
	}
}
