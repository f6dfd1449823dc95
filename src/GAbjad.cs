/*
 * Runs an alphabet lesson scene. Update drives two integer state machines: urut plays an intro
 * narration, then takes a tapped letter through a drop, narration, word, object animation, sound
 * effect and fade, while urutUI plays a farewell line and loads the menu once back is pressed.
 * klikAbjad starts a letter run and locks the other buttons, and the fade callbacks selesaiBlend
 * and selesaiNormal unlock them when the run ends. PlayComment picks a narration clip by index
 * from the current language's list, along with a matching animation code for the bobby character.
 * CallIdle ticks once per scaled second and plays a prompt after a long silence.
 */
using UnityEngine;
using System.Collections;

public class GAbjad : MonoBehaviour {
	
	/// <summary>
	/// Its isCallUIBack flag is the only link between klikUI and the exit branch in Update; its
	/// gameLanguage is read once in Start.
	/// </summary>
	private UI classUI=new UI();
	/// <summary>
	/// State of the exit flow: 0 watches for a back request, 5 waits for the farewell line to end,
	/// -5 means the scene load has been issued.
	/// </summary>
	int urutUI;
	public UIButton UIBawah,UIKotakTransparan;
	public UIButton[] userInterface=new UIButton[5];
	public UIButton[] abjad=new UIButton[26];
	
	public PackedSprite[] animAbjad=new PackedSprite[26],
						  animObjekIndo=new PackedSprite[26],
						  animObjekEng=new PackedSprite[26];
	/// <summary>
	/// PlayComment indexes the comment lists as 0 intro, 2 letter-selected line, 3 to 28 letter
	/// names, 29 to 54 words, 55 and 56 no-response prompts, 57 and 58 farewell lines, so both
	/// lists need 59 entries.
	/// </summary>
	public AudioClip[] commentListIndo=new AudioClip[59],
					   commentListEng=new AudioClip[59],
					   SFXListIndo=new AudioClip[27],
					   SFXListEng=new AudioClip[27];
	
	public BGM bgm_GAbjad;
	
	string gamelang;
	/// <summary>
	/// State of the lesson flow stepped by Update; klikAbjad sets it to 10, and only values of 30
	/// or more keep the idle loop running.
	/// </summary>
	int urut;
	
	/// <summary>
	/// Index 0 to 25 of the letter being shown, -1 before any tap; every per-letter array lookup in
	/// Update, PlaySFX and the fade callbacks uses it.
	/// </summary>
	int idxPlaying;
	AudioSource audioSourceKomentar;
	
	/// <summary>
	/// Counts silent idle ticks; it is reset while narration plays and during each letter step, so
	/// the prompt follows only real inactivity.
	/// </summary>
	int countIdlePoint=0;
	AudioSource audioSourceSFX;
	AudioSource SFXKlik;
	string stringAbjad;
	string BobbyPlayName="";
	UIButtonMaxi go_bobby;
	bool adaButtonDown;
	
	/// <summary>
	/// False until the intro narration finishes, and again from a tap until selesaiNormal runs, so
	/// only one letter run happens at a time.
	/// </summary>
	bool canClick;
	
	void Start () {
		urutUI=0;
		
		UIKotakTransparan.Hide(true);
		for(int ui=0;ui<5;ui++) {
			userInterface[ui].Hide(true);
		}
		
		classUI.isCallUIBack=false;
		UIBawah.SetValueChangedDelegate(klikUI);
		
		gamelang=classUI.gameLanguage;
		urut=0;
		idxPlaying=-1;
		// Buttons are renamed huruf0 to huruf25 here, and klikAbjad maps the clicked name back to
		// its index, so the names must keep this pattern.
		for(int a=0;a<26;a++) {
			abjad[a].SetControlState(UIButton.CONTROL_STATE.NORMAL);
			abjad[a].SetValueChangedDelegate(klikAbjad);
			abjad[a].name="huruf"+a;
			
			// Only the object animations of the active language are kept; any language other than
			// Indo keeps the English set.
			if(gamelang=="Indo") {
				Destroy(animObjekEng[a].gameObject);
			}
			else {
				Destroy(animObjekIndo[a].gameObject);
			}
		}
		
		// These objects are looked up by name and must exist in the scene when Start runs.
		audioSourceKomentar=GameObject.Find("AudioSourceComment").GetComponent<AudioSource>();
		audioSourceSFX=GameObject.Find("AudioSourceSFX").GetComponent<AudioSource>();
		SFXKlik=GameObject.Find("SFXKlik").GetComponent<AudioSource>();
		
		go_bobby=GameObject.Find("bobby").GetComponent<UIButtonMaxi>();
	}
	
	/// <summary>
	/// Maps idxPlaying 0 to 25 onto the letters a to z, for example 2 gives c; any other value
	/// leaves stringAbjad unchanged.
	/// </summary>
	private void convertIdxPlayingToAbjad() {
		switch(idxPlaying) {
			case 0:stringAbjad="a";break;
			case 1:stringAbjad="b";break;
			case 2:stringAbjad="c";break;
			case 3:stringAbjad="d";break;
			case 4:stringAbjad="e";break;
			case 5:stringAbjad="f";break;
			case 6:stringAbjad="g";break;
			case 7:stringAbjad="h";break;
			case 8:stringAbjad="i";break;
			case 9:stringAbjad="j";break;
			case 10:stringAbjad="k";break;
			case 11:stringAbjad="l";break;
			case 12:stringAbjad="m";break;
			case 13:stringAbjad="n";break;
			case 14:stringAbjad="o";break;
			case 15:stringAbjad="p";break;
			case 16:stringAbjad="q";break;
			case 17:stringAbjad="r";break;
			case 18:stringAbjad="s";break;
			case 19:stringAbjad="t";break;
			case 20:stringAbjad="u";break;
			case 21:stringAbjad="v";break;
			case 22:stringAbjad="w";break;
			case 23:stringAbjad="x";break;
			case 24:stringAbjad="y";break;
			case 25:stringAbjad="z";break;
		}
	}
	
	/// <summary>
	/// Sets the clip from the current language's list and a bobby animation code, then plays both;
	/// English adds E to the code, so letter 0 plays clip 3 with code aE. A semangat request is
	/// skipped while narration is already playing.
	/// </summary>
	private void PlayComment(string tipeKomen,float delay) {
		int idxComment=-1;
		bool sudahPlay=false;
		
		if(tipeKomen=="semangat") {
			if(audioSourceKomentar.isPlaying==true) {
				sudahPlay=true;
			}
		}
		
		if(sudahPlay==false) {
			switch(tipeKomen) {
				case "cara-main":
					idxComment=0;
					BobbyPlayName="bb002";
					break;
				case "ket-awal":
					idxComment=2;
					
					switch(idxComment){
						case 1:
							BobbyPlayName="bb003";
							break;
						case 2:
							BobbyPlayName="bb004";
							break;
					}
					
					break;
				case "abjad":
					// Letter names sit at 3 to 28, so idxPlaying 0 gives clip 3 and 25 gives clip
					// 28; this call also fills stringAbjad, which the anim-abjad case needs.
					idxComment=idxPlaying+3;
					convertIdxPlayingToAbjad();
					BobbyPlayName=stringAbjad;
					break;
				case "anim-abjad":
					// Words sit 26 places after the letter names; stringAbjad comes from the
					// earlier abjad call, so letter 1 gives kataB.
					idxComment=idxPlaying+29;
					BobbyPlayName="kata"+stringAbjad.ToUpperInvariant();
					break;
				case "no-respon":
					// Integer Random.Range excludes its upper bound, so this picks 55 or 56; the
					// out case likewise picks 57 or 58.
					idxComment=Random.Range(55,57);
					switch(idxComment) {
						case 55:BobbyPlayName="bb031";break;
						case 56:BobbyPlayName="bb032";break;
					}
					break;
				case "out":
					idxComment=Random.Range(57,59);
					switch(idxComment) {
						case 57:BobbyPlayName="bb033";break;
						case 58:BobbyPlayName="bb034";break;
					}
					break;
			}
			
			if(gamelang=="Indo") {
				audioSourceKomentar.clip=commentListIndo[idxComment];
			}
			else if(gamelang=="Eng") {
				audioSourceKomentar.clip=commentListEng[idxComment];
				BobbyPlayName=BobbyPlayName+"E";
			}
			
			// The float delay is cast to ulong for the sample-count overload of Play; every caller
			// here passes 0.
			audioSourceKomentar.Play((ulong)delay);
			
			//Bobby Go------
			go_bobby.playAnimCode(BobbyPlayName);
		}
	}
	
	/// <summary>
	/// Only Indo and Eng set a clip; letter 0 plays entry 0 of that language's list.
	/// </summary>
	private void PlaySFX() {
		if(gamelang=="Indo") {
			audioSourceSFX.clip=SFXListIndo[idxPlaying];
		}
		else if(gamelang=="Eng") {
			audioSourceSFX.clip=SFXListEng[idxPlaying];
		}
		
		audioSourceSFX.Play();
	}
	
	/// <summary>
	/// Waits Time.timeScale seconds, then counts a tick and restarts itself, but only while urut is
	/// 30 or more and timeScale is not 0. Started at state 4, it ends after its first wait, so the
	/// loop keeps going only once a letter run reaches 30. With timeScale 1 the counter passes 10
	/// after 11 silent seconds.
	/// </summary>
	IEnumerator CallIdle(bool pass) {
		yield return new WaitForSeconds(Time.timeScale);
		if(urut>=30 && Time.timeScale!=0) {
			countIdlePoint++;
			if(audioSourceKomentar.isPlaying) {
				countIdlePoint=0;
			}
			
			if(countIdlePoint>10) {
				countIdlePoint=0;
				PlayComment("no-respon",0);
			}
			// Restarted by name so that StopCoroutine with the same name in Update can end the
			// chain.
			StartCoroutine("CallIdle",true);
		}
	}
	
	void Update () {
		switch(urutUI) {
			case 0:
				if(classUI.isCallUIBack==true) {
					audioSourceKomentar.Stop();
					audioSourceSFX.Stop();
					go_bobby.gotoAndStop(0);
					StopCoroutine("CallIdle");
					PlayComment("out",0);
					// -5 matches no lesson case, so the lesson flow stops advancing while the
					// farewell plays.
					urut=-5;
					urutUI=5;
				}
				break;
			case 5:
				// A click stops the farewell early, which moves on to the load at once.
				if(audioSourceKomentar.isPlaying==false) {
					classUI.isCallUIBack=false;
					GlobalDefines.Instance.LOADINGTOSCENE="SubMenu";
					Application.LoadLevel("loading");
					// -5 matches no case, so the load is requested only once.
					urutUI=-5;
				}
				break;
			case 10:
				break;
		}

		switch(urut) {
			case 0:
				UIManager.instance.blockInput = true;
				PlayComment("cara-main",0);
				urut=2;break;
			case 2:
				if(audioSourceKomentar.isPlaying==false) {
					go_bobby.gotoAndStop(0);
					UIManager.instance.blockInput = false;
					StartCoroutine("CallIdle",true);
					canClick=true;
					// 4 has no case, so the lesson flow waits here until klikAbjad sets 10.
					urut=4;
				}
				break;
			case 10:
				StopCoroutine("CallIdle");
				countIdlePoint=0;
				
				// Once the letter's first animation ends, the sprite moves down 10 units per frame
				// while above y 80; from y 120 it takes four moves to reach 80, and the next frame
				// sets 11.
				if(animAbjad[idxPlaying].IsAnimating()==false) {
					if(animAbjad[idxPlaying].transform.position.y>80f) {
						animAbjad[idxPlaying].transform.Translate(0,-10f,0);
					}
					else {
						urut=11;
					}
				}
				break;
			case 11:
				PlayComment("ket-awal",0f);
				urut=12;break;
			case 12:
				countIdlePoint=0;
				
				animAbjad[idxPlaying].PlayAnim("anim2");
				urut=13;
				break;
			case 13:
				// States 13 and 14 chain narration by waiting for the previous clip to stop, so
				// abjad follows ket-awal and anim-abjad follows abjad.
				if(audioSourceKomentar.isPlaying==false) {
					PlayComment("abjad",0f);
					urut=14;
				}
				break;
			case 14:
				if(audioSourceKomentar.isPlaying==false) {
					PlayComment("anim-abjad",0f);
					urut=15;
				}
				break;
			case 15:
				countIdlePoint=0;
				if(animAbjad[idxPlaying].IsAnimating()==false) {
					urut=16;
				}
				break;
			case 16:
				countIdlePoint=0;
				if(gamelang=="Indo") {
					animObjekIndo[idxPlaying].Hide(false);
					animObjekIndo[idxPlaying].PlayAnim("anim");
				}
				else {
					animObjekEng[idxPlaying].Hide(false);
					animObjekEng[idxPlaying].PlayAnim("anim");
				}
				
				PlaySFX();
				urut=17;
				break;
			case 17:
				countIdlePoint=0;
				if(gamelang=="Indo") {
					if(animObjekIndo[idxPlaying].IsAnimating()==false) {
						// The effect is cut off when the object animation ends, even if the clip
						// is longer.
						audioSourceSFX.Stop();
						urut=25;
					}
				}
				else {
					if(animObjekEng[idxPlaying].IsAnimating()==false) {
						audioSourceSFX.Stop();
						urut=25;
					}
				}
				break;
			// 27 has no case, so nothing runs while holdAnim waits one second and then sets 26.
			case 25:
				urut=27;
				StartCoroutine("holdAnim");
				break;
			case 26:
				urut=27;
				countIdlePoint=0;
				// Fades the letter to transparent over one second; its finish callback
				// selesaiBlend resets the sprites and, through selesaiNormal, unlocks the buttons.
				FadeSprite.Do(animAbjad[idxPlaying],
					EZAnimation.ANIM_MODE.To,
					new Color(0,0,0,0),
					EZAnimation.linear,
					1.0f,0.0f,
					null,
					selesaiBlend);
				
				if(gamelang=="Indo") {
					FadeSprite.Do(animObjekIndo[idxPlaying],
						EZAnimation.ANIM_MODE.To,
						new Color(0,0,0,0),
						EZAnimation.linear,
						1.0f,0.0f,
						null,
						null);
				}
				else {
					FadeSprite.Do(animObjekEng[idxPlaying],
						EZAnimation.ANIM_MODE.To,
						new Color(0,0,0,0),
						EZAnimation.linear,
						1.0f,0.0f,
						null,
						null);
				}
				
				// With urut now 30, the restarted idle loop keeps ticking until the next tap stops
				// it in state 10.
				StartCoroutine("CallIdle",true);
				urut=30;
				break;
			case 30:
				break;
		}
		
		// A left click during narration stops it and resets bobby; states that wait on isPlaying
		// then advance on the next frame.
		adaButtonDown=Input.GetMouseButtonDown(0);
		if(adaButtonDown==true && audioSourceKomentar.isPlaying==true) {
			audioSourceKomentar.Stop();
			if(go_bobby.IsAnimating()==true) {
				go_bobby.StopAnim();
				go_bobby.gotoAndStop(0);
			}
		}
	}
	
	IEnumerator holdAnim() {
		yield return new WaitForSeconds(1);
		urut=26;
	}
	
	/// <summary>
	/// On a tap allowed by canClick, marks that button active, shows and plays its letter sprite,
	/// records its index and starts the lesson flow at 10. Each case uses the index N from the name
	/// hurufN.
	/// </summary>
	public void klikAbjad(IUIObject obj) {
		if(canClick) {
			canClick=false;
			SFXKlik.Play();
			switch(obj.name) {
				//huruf a
				case "huruf0":
					abjad[0].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[0].Hide(false);
					animAbjad[0].PlayAnim("anim");
					idxPlaying=0;
					urut=10;
					break;
				//huruf b
				case "huruf1":
					abjad[1].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[1].Hide(false);
					animAbjad[1].PlayAnim("anim");
					idxPlaying=1;
					urut=10;
					break;
				//huruf c
				case "huruf2":
					abjad[2].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[2].Hide(false);
					animAbjad[2].PlayAnim("anim");
					idxPlaying=2;
					urut=10;
					break;
				//huruf d
				case "huruf3":
					abjad[3].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[3].Hide(false);
					animAbjad[3].PlayAnim("anim");
					idxPlaying=3;
					urut=10;
					break;
				//huruf e
				case "huruf4":
					abjad[4].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[4].Hide(false);
					animAbjad[4].PlayAnim("anim");
					idxPlaying=4;
					urut=10;
					break;
				//huruf f
				case "huruf5":
					abjad[5].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[5].Hide(false);
					animAbjad[5].PlayAnim("anim");
					idxPlaying=5;
					urut=10;
					break;
				//huruf g
				case "huruf6":
					abjad[6].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[6].Hide(false);
					animAbjad[6].PlayAnim("anim");
					idxPlaying=6;
					urut=10;
					break;
				//huruf h
				case "huruf7":
					abjad[7].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[7].Hide(false);
					animAbjad[7].PlayAnim("anim");
					idxPlaying=7;
					urut=10;
					break;
				//huruf i
				case "huruf8":
					abjad[8].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[8].Hide(false);
					animAbjad[8].PlayAnim("anim");
					idxPlaying=8;
					urut=10;
					break;
				//huruf j
				case "huruf9":
					abjad[9].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[9].Hide(false);
					animAbjad[9].PlayAnim("anim");
					idxPlaying=9;
					urut=10;
					break;
				//huruf k
				case "huruf10":
					abjad[10].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[10].Hide(false);
					animAbjad[10].PlayAnim("anim");
					idxPlaying=10;
					urut=10;
					break;
				//huruf l
				case "huruf11":
					abjad[11].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[11].Hide(false);
					animAbjad[11].PlayAnim("anim");
					idxPlaying=11;
					urut=10;
					break;
				//huruf m
				case "huruf12":
					abjad[12].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[12].Hide(false);
					animAbjad[12].PlayAnim("anim");
					idxPlaying=12;
					urut=10;
					break;
				//huruf n
				case "huruf13":
					abjad[13].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[13].Hide(false);
					animAbjad[13].PlayAnim("anim");
					idxPlaying=13;
					urut=10;
					break;
				//huruf o
				case "huruf14":
					abjad[14].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[14].Hide(false);
					animAbjad[14].PlayAnim("anim");
					idxPlaying=14;
					urut=10;
					break;
				//huruf p
				case "huruf15":
					abjad[15].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[15].Hide(false);
					animAbjad[15].PlayAnim("anim");
					idxPlaying=15;
					urut=10;
					break;
				//huruf q
				case "huruf16":
					abjad[16].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[16].Hide(false);
					animAbjad[16].PlayAnim("anim");
					idxPlaying=16;
					urut=10;
					break;
				//huruf r
				case "huruf17":
					abjad[17].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[17].Hide(false);
					animAbjad[17].PlayAnim("anim");
					idxPlaying=17;
					urut=10;
					break;
				//huruf s
				case "huruf18":
					abjad[18].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[18].Hide(false);
					animAbjad[18].PlayAnim("anim");
					idxPlaying=18;
					urut=10;
					break;
				//huruf t
				case "huruf19":
					abjad[19].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[19].Hide(false);
					animAbjad[19].PlayAnim("anim");
					idxPlaying=19;
					urut=10;
					break;
				//huruf u
				case "huruf20":
					abjad[20].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[20].Hide(false);
					animAbjad[20].PlayAnim("anim");
					idxPlaying=20;
					urut=10;
					break;
				//huruf v
				case "huruf21":
					abjad[21].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[21].Hide(false);
					animAbjad[21].PlayAnim("anim");
					idxPlaying=21;
					urut=10;
					break;
				//huruf w
				case "huruf22":
					abjad[22].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[22].Hide(false);
					animAbjad[22].PlayAnim("anim");
					idxPlaying=22;
					urut=10;
					break;
				//huruf x
				case "huruf23":
					abjad[23].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[23].Hide(false);
					animAbjad[23].PlayAnim("anim");
					idxPlaying=23;
					urut=10;
					break;
				//huruf y
				case "huruf24":
					abjad[24].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[24].Hide(false);
					animAbjad[24].PlayAnim("anim");
					idxPlaying=24;
					urut=10;
					break;
				//huruf z
				case "huruf25":
					abjad[25].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
					
					animAbjad[25].Hide(false);
					animAbjad[25].PlayAnim("anim");
					idxPlaying=25;
					urut=10;
					break;
			}
			
			// Every other button stays disabled until selesaiNormal sets them back to normal.
			for(int b=0;b<26;b++) {
				if(b!=idxPlaying) {
					abjad[b].SetControlState(UIButton.CONTROL_STATE.DISABLED);
				}
			}
			
		}	
	}
	
	/// <summary>
	/// Hides the faded sprites and snaps their color back to opaque white with a zero-length fade,
	/// so they are visible the next time they are shown; the letter's reset calls selesaiNormal
	/// when done.
	/// </summary>
	private void selesaiBlend(EZAnimation anim) {
		animAbjad[idxPlaying].Hide(true);
		FadeSprite.Do(animAbjad[idxPlaying],
			EZAnimation.ANIM_MODE.To,
			new Color(1,1,1,1),
			EZAnimation.linear,
			0.0f,0.0f,
			null,
			selesaiNormal);
		
		if(gamelang=="Indo") {
			animObjekIndo[idxPlaying].Hide(true);
			FadeSprite.Do(animObjekIndo[idxPlaying],
				EZAnimation.ANIM_MODE.To,
				new Color(1,1,1,1),
				EZAnimation.linear,
				0.0f,0.0f,
				null,
				null);
		}
		else {
			animObjekEng[idxPlaying].Hide(true);
			FadeSprite.Do(animObjekEng[idxPlaying],
				EZAnimation.ANIM_MODE.To,
				new Color(1,1,1,1),
				EZAnimation.linear,
				0.0f,0.0f,
				null,
				null);
		}
	}
	
	/// <summary>
	/// Ends a letter run by returning every button to normal and reopening canClick.
	/// </summary>
	private void selesaiNormal(EZAnimation anim) {
		print("normal");
		for(int a=0;a<26;a++) {
			abjad[a].SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		canClick=true;
	}
	
	/// <summary>
	/// Raises the flag that the exit flow in Update checks each frame, and shows the transparent
	/// box.
	/// </summary>
	void klikUI(IUIObject obj) {
		classUI.isCallUIBack=true;
		UIKotakTransparan.Hide(false);
	}
}
