/*
 * Runs a counting mini-game: the player taps a number button from 1 to 10, and that many copies of
 * a randomly chosen object appear one at a time while a narrator clip counts them. After the
 * count, the narrator says the total slowly, then the object's name, and the objects play their
 * animation with a matching sound. Update drives everything through the MainUrut state machine,
 * and most states wait for the comment AudioSource to go silent before moving on. PlayComment
 * picks narrator clips and Bobby animations from shared counters, and CallIdle prompts the player
 * after a stretch with no input.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GBelajarAngka : MonoBehaviour {
	/// <summary>
	/// Exit sequence state: 0 watches for the back button, 5 waits for the farewell clip to end and
	/// then loads the loading scene, and -5 means the exit is done.
	/// </summary>
	int urutUI = 0;
	UI classUI = new UI();
	public UIButton UIBawah;
	public UIButton UIKotakTransparan;

	public UIButton[] userInterface = new UIButton[5];
	
	string GameLang = "indo";
	public UIButtonMaxi[] btAngka = new UIButtonMaxi[10];
	int maxBtAngka = 10;
	public UIButtonMaxi[] animRupa = new UIButtonMaxi[4];
	int maxAnimRupa = 4;

	float[] xPosBenda = new float[10];
	float[] yPosBenda = new float[10];
	float zPosBenda = 880.0f;
	float scalePoint = 1.0f;
	/// <summary>
	/// Main game state. 80 and 90 are the intro, 100 to 149 accept a number click, 150 to 260 run
	/// the counting sequence, and -5 is set on exit so that no case matches.
	/// </summary>
	int MainUrut = 80;
	string namaGame = "Games/GBelajarAngka";
	public PackedSprite[] objBenda = new PackedSprite[10];
	/// <summary>
	/// The number the player chose, from 1 to 10; it is both the count of spawned objects and the
	/// loop bound in every later state.
	/// </summary>
	int jmlhYgDiKlik = 0;
	int rndJenisBenda = 0;
	AudioSource audioSfxAngka, audioSfxKlik, audioSfxBenda;
	public AudioSource audioSourceKomentar;
	/// <summary>
	/// Seconds of inactivity counted by CallIdle; any narrator clip or button click resets it.
	/// </summary>
	int countIdlePoint = 0;
	public AudioClip[] SfxAngkaList = new AudioClip[10];
	public AudioClip[] SfxBenda = new AudioClip[15];	
	/// <summary>
	/// Feeds PlayComment: "angka-cepat" speaks clip currentSpeakAngka+5 and "angka-lambat" speaks
	/// clip currentSpeakAngka+15.
	/// </summary>
	int currentSpeakAngka = 0;
	AudioSource [] audioSfxRupa = new AudioSource[4];
	
	UIButtonMaxi bobby;
	bool callBobbyPlayAnim = false;
	public AudioClip[] commentListIndo = new AudioClip[40];
	public AudioClip[] commentListEng = new AudioClip[55];
	bool adaButtonDown = false;
	/// <summary>
	/// Buttons are looked up by the GameObject names "1" to "10", so btAngka[i] stands for the
	/// number i+1.
	/// </summary>
	void Start () {
		urutUI = 0;
		UIKotakTransparan.Hide(true);
		for(int i=0; i<5; i++){	userInterface[i].Hide(true); }
		classUI.isCallUIBack = false;
		UIBawah.SetValueChangedDelegate(klikUI);
		
		// Only "indo" and "eng" select a clip list in PlayComment, so the language string is
		// lowercased before those comparisons.
		GameLang = classUI.gameLanguage;
		GameLang = GameLang.ToLowerInvariant();

		string gantiStr = "null";
		for(int i=0; i<maxBtAngka; i++){
			gantiStr = (i+1).ToString();
			btAngka[i] = GameObject.Find(gantiStr).GetComponent<UIButtonMaxi>();
			btAngka[i].AddValueChangedDelegate(KlikAngka);
		}
		for(int i=0; i<maxAnimRupa; i++){
			gantiStr = "rupa"+i.ToString();
			animRupa[i] = GameObject.Find(gantiStr).GetComponent<UIButtonMaxi>();
			animRupa[i].SetValueChangedDelegate(klikAnimRupa);
		}
		audioSfxAngka = GameObject.Find("audioSfxAngka").GetComponent<AudioSource>();
		audioSfxKlik = GameObject.Find("audioSfxKlik").GetComponent<AudioSource>();
		audioSfxBenda = GameObject.Find("audioSfxBenda").GetComponent<AudioSource>();

		audioSourceKomentar = GameObject.Find("audioComment").GetComponent<AudioSource>();
		for(int i=0; i<maxAnimRupa; i++){
			gantiStr = "audioSfxRupa"+i.ToString();
			audioSfxRupa[i] = GameObject.Find(gantiStr).GetComponent<AudioSource>();	
		}
		bobby = GameObject.Find("Bobby").GetComponent<UIButtonMaxi>();
		callBobbyPlayAnim = false;

		MainUrut = 80; 	
	}
	
	/// <summary>
	/// Fills the position arrays for jmlhBenda objects. All ten slots first go to -1000 so that no
	/// stale position from an earlier round remains. For 5, 6 and 10 objects, rndPos (0 or 1) picks
	/// one of two layouts. Scale shrinks as the count grows: 1 object gives 1.0, 2 give 0.8, 3 or 4
	/// give 0.6, and 5 or more give 0.4. Any count outside 1 to 10 leaves every slot at -1000 with
	/// scale 1.
	/// </summary>
	void susunBenda(int jmlhBenda){
		for(int i=0; i<10; i++){
			xPosBenda[i] = -1000.0f;
			yPosBenda[i] = -1000.0f;
		}
		scalePoint = 1.0f;
		int rndPos = Random.Range(0,2);
		switch(jmlhBenda){
			case 1: 
				xPosBenda[0] = 0.0f; yPosBenda[0] = 0.0f;
				break;
			case 2:
				xPosBenda[0] = -130.0f; yPosBenda[0] = 120.0f;
				xPosBenda[1] = 130.0f; yPosBenda[1] = -20.0f;
				scalePoint = 0.8f;
				break;
			case 3:
				xPosBenda[0] = 55.0f; yPosBenda[0] = 165.0f;
				xPosBenda[1] = -80.0f; yPosBenda[1] = 40.0f;
				xPosBenda[2] = 180.0f; yPosBenda[2] = 40.0f;
				scalePoint = 0.6f;
				break;
			case 4: 
				xPosBenda[0] = -135.0f; yPosBenda[0] = 135.0f;
				xPosBenda[1] = 110.0f; yPosBenda[1] = 135.0f;
				xPosBenda[2] = -55.0f; yPosBenda[2] = -50.0f;
				xPosBenda[3] = 180.0f; yPosBenda[3] = -50.0f;
				scalePoint = 0.6f;
				break;
			case 5:
				if(rndPos <= 0){
					xPosBenda[0] = 0.0f; yPosBenda[0] = 145.0f;
					xPosBenda[1] = -110.0f; yPosBenda[1] = 30.0f;
					xPosBenda[2] = 110.0f; yPosBenda[2] = 30.0f;
					xPosBenda[3] = -110.0f; yPosBenda[3] = -100.0f;
					xPosBenda[4] = 110.0f; yPosBenda[4] = -100.0f;
				}else if(rndPos > 0){
					xPosBenda[0] = 0.0f; yPosBenda[0] = 60.0f;
					xPosBenda[1] = -160.0f; yPosBenda[1] = 145.0f;
					xPosBenda[2] = 160.0f; yPosBenda[2] = 145.0f;
					xPosBenda[3] = -160.0f; yPosBenda[3] = -50.0f;
					xPosBenda[4] = 160.0f; yPosBenda[4] = -50.0f;
				}
				scalePoint = 0.4f;
				break;
			case 6:
				if(rndPos <= 0){	
					xPosBenda[0] = -160.0f; yPosBenda[0] = 145.0f;
					xPosBenda[1] = 0.0f; yPosBenda[1] = 145.0f;
					xPosBenda[2] = 160.0f; yPosBenda[2] = 145.0f;
					xPosBenda[3] = -160.0f; yPosBenda[3] = -50.0f;
					xPosBenda[4] = 0.0f; yPosBenda[4] = -50.0f;
					xPosBenda[5] = 160.0f; yPosBenda[5] = -50.0f;
				}if(rndPos > 0){
					xPosBenda[0] = 0.0f; yPosBenda[0] = 145.0f;
					xPosBenda[1] = -110.0f; yPosBenda[1] = 55.0f;
					xPosBenda[2] = 110.0f; yPosBenda[2] = 55.0f;
					xPosBenda[3] = -160.0f; yPosBenda[3] = -60.0f;
					xPosBenda[4] = 0.0f; yPosBenda[4] = -60.0f;
					xPosBenda[5] = 160.0f; yPosBenda[5] = -60.0f;
				}
				scalePoint = 0.4f;
				break;
			case 7:
				xPosBenda[0] = 0.0f; yPosBenda[0] = 170.0f;
				xPosBenda[1] = -160.0f; yPosBenda[1] = 55.0f;
				xPosBenda[2] = 0.0f; yPosBenda[2] = 55.0f;
				xPosBenda[3] = 160.0f; yPosBenda[3] = 55.0f;
				xPosBenda[4] = -160.0f; yPosBenda[4] = -60.0f;
				xPosBenda[5] = 0.0f; yPosBenda[5] = -60.0f;
				xPosBenda[6] = 160.0f; yPosBenda[6] = -60.0f;
				scalePoint = 0.4f;
				break;
			case 8:
				xPosBenda[0] = -70.0f; yPosBenda[0] = 170.0f;
				xPosBenda[1] = 70.0f; yPosBenda[1] = 170.0f;
				xPosBenda[2] = -160.0f; yPosBenda[2] = 55.0f;
				xPosBenda[3] = 0.0f; yPosBenda[3] = 55.0f;
				xPosBenda[4] = 160.0f; yPosBenda[4] = 55.0f;
				xPosBenda[5] = -160.0f; yPosBenda[5] = -60.0f;
				xPosBenda[6] = 0.0f; yPosBenda[6] = -60.0f;
				xPosBenda[7] = 160.0f; yPosBenda[7] = -60.0f;
				scalePoint = 0.4f;
				break;
			case 9:
				xPosBenda[0] = -160.0f; yPosBenda[0] = 170.0f;
				xPosBenda[1] = 0.0f; yPosBenda[1] = 170.0f;
				xPosBenda[2] = 160.0f; yPosBenda[2] = 170.0f;
				xPosBenda[3] = -160.0f; yPosBenda[3] = 55.0f;
				xPosBenda[4] = 0.0f; yPosBenda[4] = 55.0f;
				xPosBenda[5] = 160.0f; yPosBenda[5] = 55.0f;
				xPosBenda[6] = -160.0f; yPosBenda[6] = -60.0f;
				xPosBenda[7] = 0.0f; yPosBenda[7] = -60.0f;
				xPosBenda[8] = 160.0f; yPosBenda[8] = -60.0f;
				scalePoint = 0.4f;
				break;
			case 10:
				if(rndPos <= 0){
					xPosBenda[0] = -200.0f; yPosBenda[0] = 170.0f;
					xPosBenda[1] = -70.0f; yPosBenda[1] = 170.0f;
					xPosBenda[2] = 60.0f; yPosBenda[2] = 170.0f;
					xPosBenda[3] = 190.0f; yPosBenda[3] = 170.0f;
					xPosBenda[4] = -160.0f; yPosBenda[4] = 55.0f;
					xPosBenda[5] = 0.0f; yPosBenda[5] = 55.0f;
					xPosBenda[6] = 160.0f; yPosBenda[6] = 55.0f;
					xPosBenda[7] = -160.0f; yPosBenda[7] = -60.0f;
					xPosBenda[8] = 0.0f; yPosBenda[8] = -60.0f;
					xPosBenda[9] = 160.0f; yPosBenda[9] = -60.0f;
				}else if(rndPos > 0){
					xPosBenda[0] = -200.0f; yPosBenda[0] = 170.0f;
					xPosBenda[1] = -70.0f; yPosBenda[1] = 170.0f;
					xPosBenda[2] = 60.0f; yPosBenda[2] = 170.0f;
					xPosBenda[3] = 190.0f; yPosBenda[3] = 170.0f;
					xPosBenda[4] = -200.0f; yPosBenda[4] = 55.0f;
					xPosBenda[5] = -70.0f; yPosBenda[5] = 55.0f;
					xPosBenda[6] = 60.0f; yPosBenda[6] = 55.0f;
					xPosBenda[7] = 190.0f; yPosBenda[7] = 55.0f;
					xPosBenda[8] = -70.0f; yPosBenda[8] = -55.0f;
					xPosBenda[9] = 60.0f; yPosBenda[9] = -55.0f;
				}
				scalePoint = 0.4f;
				break;
		}
	}
	
	/// <summary>
	/// Accepted only while waiting in states 100 to 149. Setting MainUrut to 150 blocks further
	/// clicks until the round returns to 100. The button is matched by reference, and index i
	/// becomes number i+1; its looping number sound keeps playing until state 240.
	/// </summary>
	public void KlikAngka(IUIObject clickedObj){
		if(MainUrut >= 100 && MainUrut < 150){
			for(int i=0; i<maxBtAngka; i++){
				if((object)btAngka[i] == (object)clickedObj){
					audioSfxKlik.Play();
					btAngka[i].playAnimCode(0);
					audioSfxAngka.clip = SfxAngkaList[i];
					audioSfxAngka.loop = true;
					audioSfxAngka.Play();
					jmlhYgDiKlik = i+1;
					currentSpeakAngka = i;
					// currentSpeakAngka was just set to i, so this speaks clip i+5, the number
					// that was tapped.
					PlayComment("angka-cepat", 0.0f);
					countIdlePoint = 0;
					MainUrut = 150;
					break;
				}
			}
		}
	}
	/// <summary>
	/// These buttons are matched by name rather than by reference. Each one plays its own sound,
	/// and Update stops that sound once the animation ends.
	/// </summary>
	void klikAnimRupa(IUIObject obj){
		for(int i=0; i<maxAnimRupa; i++) {
			if(animRupa[i].name == obj.name){
				audioSfxRupa[i].Play();
				animRupa[i].playAnimCode(0);
				countIdlePoint = 0;
				break;
			}
		}
	}
	
	/// <summary>
	/// Runs once per frame: first the exit sequence, then the game states, then tap-to-skip. While
	/// a narrator clip plays, most states simply wait.
	/// </summary>
	void Update () {
		if(urutUI == 0){
			if(classUI.isCallUIBack){
				audioSourceKomentar.Stop();
				audioSfxAngka.Stop();
				audioSfxBenda.Stop();
				audioSfxKlik.Stop();
				for(int i=0; i<maxAnimRupa; i++) {
					audioSfxRupa[i].Stop();	
					animRupa[i].StopAnim();
				}
				for(int i=0; i<maxBtAngka; i++) { 
					btAngka[i].StopAnim();
				}
				bobby.gotoAndStop(0); 

				StopCoroutine("CallIdle");
				StopCoroutine("TampilkanBentar");
				PlayComment("out", 0.0f);
				MainUrut = -5;
				urutUI = 5;
			}
		}else if(urutUI == 5){
			if(!audioSourceKomentar.isPlaying){
				classUI.isCallUIBack = false;
				GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
				Application.LoadLevel("loading");
				urutUI = -5;
			}
		}

		// Cuts a rupa sound off as soon as its animation has finished, so the sound never outlasts
		// the animation.
		if(MainUrut >= 100){
			for(int i=0; i<maxAnimRupa; i++) {
				if(animRupa[i].IsAnimating() == false){
					if(audioSfxRupa[i].isPlaying){
						audioSfxRupa[i].Stop();
					}
				}
			}
		}
		
		switch(MainUrut){
			case 80: PlayComment("cara-main", 0.0f); MainUrut = 90; break;
			case 90:
				if(!audioSourceKomentar.isPlaying){
					StartCoroutine("CallIdle", true);					
					MainUrut = 100; 
				}
				break;
		
			// Builds the round once the click comment ends: it lays out positions and picks object
			// type 0 to 14. The Resources path and the SfxBenda entry both use that type. Each
			// later object is placed 1 unit lower on z so no two share a depth, and all stay
			// hidden until state 180 shows them.
			case 150:
				if(!audioSourceKomentar.isPlaying){
					StopCoroutine("CallIdle"); 

					susunBenda(jmlhYgDiKlik);				
					rndJenisBenda = Random.Range(0,15);
					for(int i=0; i<jmlhYgDiKlik; i++){
						zPosBenda = 880.0f - (i);
						objBenda[i] = Instantiate( Resources.Load(namaGame+"/anim"+rndJenisBenda, typeof(PackedSprite)) , new Vector3( xPosBenda[i],yPosBenda[i],zPosBenda ) , Quaternion.identity) as PackedSprite; 
						objBenda[i].transform.localScale = new Vector3(scalePoint, scalePoint, scalePoint);
						objBenda[i].Hide(true);
					}
					currentSpeakAngka = 0;
					MainUrut = 180;
				}
				break;
			// Shows one object per pass and speaks its count. With 3 objects, passes speak clips
			// 5, 6 and 7, currentSpeakAngka reaches 3, which is at least 3, and the state moves to
			// 190.
			case 180:
				if(!audioSourceKomentar.isPlaying){
					objBenda[currentSpeakAngka].Hide(false);
					PlayComment("angka-cepat", 0.0f);								
					currentSpeakAngka++; 
					MainUrut = 180;
					print("currentSpeakAngka = "+currentSpeakAngka+", jmlhYgDiKlik = "+jmlhYgDiKlik);
					if(currentSpeakAngka >= jmlhYgDiKlik){ MainUrut = 190; }
				}
				break;
			case 190:
				if(!audioSourceKomentar.isPlaying){ 
					// Set back to the last index so that "angka-lambat" speaks the total. For 3
					// objects this gives clip 15+2=17.
					currentSpeakAngka = jmlhYgDiKlik-1;
					//jumlah Angka
					PlayComment("angka-lambat", 0.0f);
					MainUrut = 200;
				}
				break;
			case 200:
				if(!audioSourceKomentar.isPlaying){
					switch(GameLang){
						case "indo": PlayComment("objek", 0.0f); break;
						// English uses the plural clip for more than one object; Indonesian always
						// uses the same word.
						case "eng": 
							if(jmlhYgDiKlik <= 1){ PlayComment("objek", 0.0f); }
							else if(jmlhYgDiKlik > 1){ PlayComment("objek-s", 0.0f); }
							break;
					}
					//kata objek
					MainUrut = 210;
				}
				break;
			case 210:
				if(!audioSourceKomentar.isPlaying){
					for(int i=0; i<jmlhYgDiKlik; i++){
						objBenda[i].PlayAnim(0);
					}
					audioSfxBenda.clip = SfxBenda[rndJenisBenda];
					audioSfxBenda.Play();
					MainUrut = 220;
				}
				break;
			// Stays in 220 while any object is still animating, and moves to 240 only once all of
			// them have stopped.
			case 220:
				MainUrut = 240;
				for(int i=0; i<jmlhYgDiKlik; i++){
					if(objBenda[i].IsAnimating()){ MainUrut = 220; break; }
				}
				break;
			// Runs for a single frame and then parks in 250, which has no case, until
			// TampilkanBentar sets 260 after three seconds.
			case 240:
				audioSfxBenda.Stop();
				btAngka[jmlhYgDiKlik-1].StopAnim();
				btAngka[jmlhYgDiKlik-1].gotoAndStop(0);
				audioSfxAngka.Stop();
				StartCoroutine("TampilkanBentar", 260);
				MainUrut = 250;
				break;

			// Removes this round's objects, releases the loaded prefab assets, and restarts the
			// idle timer before accepting the next number.
			case 260:
				for(int i=0; i<jmlhYgDiKlik; i++){
					Destroy(objBenda[i].gameObject);
				}
				Resources.UnloadUnusedAssets();
				StartCoroutine("CallIdle", true);
				MainUrut = 100; 
				break;
		}
		// A tap while a narrator clip plays stops it, and every state that waits on the clip then
		// advances on the next frame.
		adaButtonDown = Input.GetMouseButtonDown(0);
		if(adaButtonDown && audioSourceKomentar.isPlaying){
			audioSourceKomentar.Stop();
			if(bobby.IsAnimating()){ bobby.gotoAndStop(0); }
		}
	}
	IEnumerator TampilkanBentar(int PindahKeUrut) {
		yield return new WaitForSeconds(3f);
		MainUrut = PindahKeUrut;
    }
	
	/// <summary>
	/// Maps each comment type to a clip index: cara-main 0, no-respon 1 or 2, out 3 or 4,
	/// angka-cepat 5 to 14, angka-lambat 15 to 24, objek 25 to 39, objek-s 40 to 54. The same index
	/// is also used for Bobby's animation code, language plus index, such as "eng17". A "semangat"
	/// request is dropped while another clip is playing. Every caller passes a delay of 0.
	/// </summary>
	public void PlayComment(string tipeKomen, float delay){
		int whichSpeak = -1;
		callBobbyPlayAnim = false;
		if(tipeKomen == "semangat" && audioSourceKomentar.isPlaying){
		}else{
			switch(tipeKomen){
				case "cara-main": whichSpeak = 0; callBobbyPlayAnim = true; break;
				case "no-respon": whichSpeak = Random.Range(1, 3); callBobbyPlayAnim = true; break;
				case "out": whichSpeak = Random.Range(3, 5); callBobbyPlayAnim = true; break;

				case "angka-cepat": whichSpeak = currentSpeakAngka + 5; callBobbyPlayAnim = true; break;
				case "angka-lambat": whichSpeak = currentSpeakAngka + 15; callBobbyPlayAnim = true; break;
				
				case "objek": whichSpeak = rndJenisBenda + 25; callBobbyPlayAnim = true; break;
				case "objek-s": whichSpeak = rndJenisBenda + 40; callBobbyPlayAnim = true; break;
			}
			if(GameLang == "indo"){
				audioSourceKomentar.clip = commentListIndo[whichSpeak];
			}else if(GameLang == "eng"){
				audioSourceKomentar.clip = commentListEng[whichSpeak];
			}
			
			audioSourceKomentar.Play((ulong)delay);
			if(callBobbyPlayAnim){
				tipeKomen = GameLang+whichSpeak;
				bobby.playAnimCode(tipeKomen);
			}
		}
	}
 	/// <summary>
 	/// Re-schedules itself about every second of scaled time while MainUrut is below 150. Each tick
 	/// adds 1 to the idle count, and a playing clip resets it; on the 11th silent tick the
 	/// no-respon prompt plays. The chain ends when the counting sequence starts or when time scale
 	/// is 0. It is started and stopped by its string name so that StopCoroutine can find it.
 	/// </summary>
 	IEnumerator CallIdle(bool pass) {
		yield return new WaitForSeconds(Time.timeScale);
		if(MainUrut < 150){
			if(Time.timeScale != 0){
				countIdlePoint++;
				if(audioSourceKomentar.isPlaying){ countIdlePoint = 0; }
				if(countIdlePoint > 10){ 
					countIdlePoint = 0;
					PlayComment("no-respon", 0.0f);
				}
				StartCoroutine("CallIdle", true);
			}
		}
    }
	/// <summary>
	/// Only raises the flag and shows the overlay; Update's urutUI 0 branch carries out the actual
	/// exit.
	/// </summary>
	void klikUI(IUIObject obj){
		classUI.isCallUIBack = true;
		UIKotakTransparan.Hide(false);
	}
}
