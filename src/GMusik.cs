/*
 * Runs a children's music scene in which a presenter character and seven instrument buttons play
 * short songs, with narration in Indonesian or English. Start hides the alternate song sprites,
 * wires the seven buttons to klikAlatMusik and plays an intro comment. Update then drives three
 * separate state counters: urutUI for leaving the scene, urutComment for waiting until a narration
 * clip ends, and urut for tidying up after a song. A button click narrates the instrument and
 * picks one of three songs; playAlatMusik starts the song animation and sound once narration is
 * over, and selesaiLagu hands control back to Update when the animation completes. A repeating
 * 50-second timer plays an idle prompt, and OnGUI restarts that timer on every mouse event.
 */
using System;
using UnityEngine;

public class GMusik : MonoBehaviour {
	/// <summary>
	/// Exit state for Update: 0 waits for the back button, 5 waits for the exit comment to end
	/// before loading, and -5 means the load was requested and nothing more happens.
	/// </summary>
	private int urutUI;
	public UIButton UIBawah;
	public UIButton UIKotakTransparan;
	/// <summary>
	/// Holds the shared isCallUIBack flag, which klikUI sets and Update reads, and supplies
	/// gameLanguage in Start.
	/// </summary>
	private UI classUI = new UI();
	/// <summary>
	/// Five extra buttons that Start hides.
	/// </summary>
	public UIButton[] userInterface = new UIButton[5];
	
	public BGM bgm_GMusik;
	
	public AudioSource sfx_GMusik;
	public AudioClip[] sfx_list;
	
	
	private float volumeBGMWhenCommenting = 0.5f;
	public AudioSource komentar_GMusik;
	public AudioClip[] komentar_listIndo;
	public AudioClip[] komentar_listEng;
	/// <summary>
	/// Type of the comment last started by PlayComment; OnGUI reads it to decide whether a tap may
	/// cut the clip short.
	/// </summary>
	private string komenSekarang = String.Empty;
	
	public UIButtonMaxi bobby;
	
	/// <summary>
	/// Seven groups of three sprites. Index 3g+2 is the clickable button for instrument g, named
	/// alatMusik0 to alatMusik6 in Start, while 3g and 3g+1 are the song sprites shown in its place
	/// during a song. Example: the drum (g = 1) uses 3 and 4 for songs and 5 as its button.
	/// </summary>
	public UIButtonMaxi[] alatMusik = new UIButtonMaxi[21];
	/// <summary>
	/// Shown only while a song plays, so a tap on it stops the song through klikKotakTransparan.
	/// </summary>
	public UIButton kotakTransparan;
	/// <summary>
	/// Song number 1 to 3, chosen at click time; songs 2 and 3 usually share the group's second
	/// sprite but use different animation codes and sound clips.
	/// </summary>
	private int laguKe;
	/// <summary>
	/// Song state: 10 means the song animation reported completion and Update should restore the
	/// group once it stops animating, 15 is idle, and -5 is set on exit.
	/// </summary>
	private int urut;
	/// <summary>
	/// Narration state: 5 waits for the intro to end, 10 waits for an instrument narration before
	/// calling playAlatMusik, and 0 is idle.
	/// </summary>
	private int urutComment;
	
	/// <summary>
	/// Index into alatMusik of the sprite playing the current song; it is -1 until the first song,
	/// and Update's cleanup picks the group from it.
	/// </summary>
	private int idxPlaying;
	/// <summary>
	/// Position of the clicked group's button, saved before its sprites are moved; all three
	/// sprites of the group are put back here after the song.
	/// </summary>
	private Vector3 savePosisi;
	private bool isPlaying;
	private bool paksaBerhenti;
	/// <summary>
	/// Name of the clicked button; playAlatMusik switches on it.
	/// </summary>
	private string tempNama;
	
	private string sdhBerhasil = "belum";
	
	private string gameLang = "Indo";
	
	/// <summary>
	/// Random 1 or 2 that PlayComment reads to choose between two exit clips (ranKl) or two idle
	/// clips (ranTr), so callers set it first.
	/// </summary>
	private int ranKl;
	private int ranTr;
	
	/// <summary>
	/// True while the intro narration runs; playAlatMusik does nothing until Update clears it.
	/// </summary>
	private bool lgJelasin = true;

	/// <summary>
	/// Click lock: klikAlatMusik clears it and only Update's song cleanup sets it again, so one
	/// click is handled per song.
	/// </summary>
	private bool boleKlik = true;
	
	// Use this for initialization
	void Start () {
		
		// The idle prompt first fires after 50 seconds and then every 50 seconds; OnGUI restarts
		// this countdown on each mouse event.
		InvokeRepeating("gadaReaksi", 50, 50f);
		
		
		urutUI = 0;
		
		UIKotakTransparan.Hide(true);
		for(int a=0;a<5;a++)
		{
			userInterface[a].Hide(true);
		}
		
		// Start with the shared back flag cleared so the exit path in Update is not triggered.
		classUI.isCallUIBack = false;
		
		// The bottom UI button raises the back flag through klikUI.
		UIBawah.SetValueChangedDelegate(klikUI);
		
		gameLang = classUI.gameLanguage;
		
		urut = 0;
		urutComment = 0;
		
		idxPlaying = -1;
		isPlaying = false;
		paksaBerhenti = false;
		
		// Hide the two song sprites of each group (3g and 3g+1), leaving the seven buttons at 3g+2
		// visible.
		alatMusik[0].Hide(true);
		alatMusik[1].Hide(true);
		alatMusik[3].Hide(true);
		alatMusik[4].Hide(true);
		alatMusik[6].Hide(true);
		alatMusik[7].Hide(true);
		alatMusik[9].Hide(true);
		alatMusik[10].Hide(true);
		alatMusik[12].Hide(true);
		alatMusik[13].Hide(true);
		alatMusik[15].Hide(true);
		alatMusik[16].Hide(true);
		alatMusik[18].Hide(true);
		alatMusik[19].Hide(true);
		
		// Example: a = 1 gives index 5, named alatMusik1, the drum button; klikAlatMusik and
		// playAlatMusik tell the instruments apart only by this name.
		for(int a=0;a<7;a++)
		{
			alatMusik[(a*3)+2].SetValueChangedDelegate(klikAlatMusik);
			alatMusik[(a*3)+2].name = "alatMusik" + a;
		}
		
		kotakTransparan.Hide(true);
		
		// The intro narration; urutComment 5 makes Update clear lgJelasin once it ends, which
		// unlocks playAlatMusik.
		PlayComment("penjelasan",0);
		urutComment = 5;
		if(gameLang == "Indo")
		{
			bobby.playAnimCode("bb117I");
		}
		else
		{
			bobby.playAnimCode("bb117");
		}
	}
	
	void Update () {
		// Each of the three switches only polls audio or animation state and advances its own
		// counter.
		switch(urutUI)
		{
			case 0:
				// Back was pressed: silence everything, stop the idle timer and play one of two
				// random exit comments before leaving.
				if(classUI.isCallUIBack == true)
				{
					komentar_GMusik.Stop();
					sfx_GMusik.Stop();
					bobby.gotoAndStop(0);
					for(int a=0;a<21;a++)
					{
						alatMusik[a].StopAnim();
					}
					CancelInvoke("gadaReaksi");
					// Range with int bounds excludes the upper bound, so ranKl is 1 or 2; it must
					// be set before PlayComment, which uses it to pick clip 10 or 11.
					ranKl = UnityEngine.Random.Range(1,3);
					PlayComment("keluar",0);
					if(gameLang == "Indo")
					{
						if(ranKl == 1)
						{
							bobby.playAnimCode("bb121I");
						}
						else
						{
							bobby.playAnimCode("bb122I");
						}
					}
					else
					{
						if(ranKl == 1)
						{
							bobby.playAnimCode("bb121");
						}
						else
						{
							bobby.playAnimCode("bb122");
						}
					}
					// Moving urut off 10 keeps the song cleanup from running while leaving.
					urut = -5;
					urutUI = 5;
				}
			break;
			case 5:
				// Leave only after the exit comment ends; OnGUI stops that comment on a tap, so
				// tapping skips straight to the load.
				if(!komentar_GMusik.isPlaying)
				{
					classUI.isCallUIBack = false;
					// Stores the target scene name in GlobalDefines and loads the loading scene;
					// urutUI -5 stops this from repeating.
					GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
					Application.LoadLevel("loading");
					urutUI = -5;
				}
			break;
			case 10:
				
			break;
		}
		
		switch(urutComment)
		{
			case 0:
			
			break;
			case 5:
				if(!komentar_GMusik.isPlaying)
				{
					bobby.gotoAndStop(0);
					lgJelasin = false;
					urutComment = 0;
				}
			break;
			case 10:
				// Instrument narration finished, so start the song; playAlatMusik returns without
				// effect while lgJelasin is still true.
				if(!komentar_GMusik.isPlaying)
				{
					playAlatMusik();
					urutComment = 0;
				}
			break;
		}
		
		switch(urut)
		{
			case 0:
			
			break;
			case 5:
			
			break;
			case 6:
			
			break;
			case 7:
			
			break;
			case 8:
			
			break;
			case 9:
			
			break;
			// Reached after selesaiLagu; waits until the song sprite has actually stopped, then
			// restores the background music that PlaySFX muted and puts the group back.
			case 10:
					if(!alatMusik[idxPlaying].IsAnimating())
					{
						bgm_GMusik.audioSource.volume = 1f;
						kotakTransparan.Hide(true);
						// The branches select the group from idxPlaying: for example 13 (piano,
						// song 2 or 3) fails the tests for 3, 6, 9 and 12 and lands in the branch
						// for 12 to 14. Each branch moves its three sprites back to savePosisi,
						// hides them, shows the button again and resets the other six buttons to
						// frame 0.
						if(idxPlaying <3)
						{
							for(int a=0;a<3;a++)
							{
								alatMusik[a].transform.position = savePosisi;
								alatMusik[a].Hide(true);
							}
							alatMusik[2].Hide(false);
							alatMusik[2].gotoAndStop(0);
							
							for(int a=0;a<7;a++)
							{
								if(a!=0)
								{
									alatMusik[(a*3)+2].gotoAndStop(0);
								}
							}
							
							bobby.gotoAndStop(0);
							isPlaying = false;
						}
						else if(idxPlaying<6)
						{
							for(int a=3;a<6;a++)
							{
								alatMusik[a].transform.position = savePosisi;
								alatMusik[a].Hide(true);
							}
							alatMusik[5].Hide(false);
							alatMusik[5].gotoAndStop(0);
							
							for(int a=0;a<7;a++)
							{
								if(a!=1)
								{
									alatMusik[(a*3)+2].gotoAndStop(0);
								}
							}
							bobby.gotoAndStop(0);
							isPlaying = false;
						}
						else if(idxPlaying<9)
						{
							for(int a=6;a<9;a++)
							{
								alatMusik[a].transform.position = savePosisi;
								alatMusik[a].Hide(true);
							}
							alatMusik[8].Hide(false);
							alatMusik[8].gotoAndStop(0);
							
							for(int a=0;a<7;a++)
							{
								if(a!=2)
								{
									alatMusik[(a*3)+2].gotoAndStop(0);
								}
							}
							bobby.gotoAndStop(0);
							isPlaying = false;
						}
						else if(idxPlaying<12)
						{
							for(int a=9;a<12;a++)
							{
								alatMusik[a].transform.position = savePosisi;
								alatMusik[a].Hide(true);
							}
							alatMusik[11].Hide(false);
							alatMusik[11].gotoAndStop(0);
							
							for(int a=0;a<7;a++)
							{
								if(a!=3)
								{
									alatMusik[(a*3)+2].gotoAndStop(0);
								}
							}
							bobby.gotoAndStop(0);
							isPlaying = false;
						}
						else if(idxPlaying<15)
						{
							for(int a=12;a<15;a++)
							{
								alatMusik[a].transform.position = savePosisi;
								alatMusik[a].Hide(true);
							}
							alatMusik[14].Hide(false);
							alatMusik[14].gotoAndStop(0);
							
							for(int a=0;a<7;a++)
							{
								if(a!=4)
								{
									alatMusik[(a*3)+2].gotoAndStop(0);
								}
							}
							bobby.gotoAndStop(0);
							isPlaying = false;
						}
						else if(idxPlaying<18)
						{
							for(int a=15;a<18;a++)
							{
								alatMusik[a].transform.position = savePosisi;
								alatMusik[a].Hide(true);
							}
							alatMusik[17].Hide(false);
							alatMusik[17].gotoAndStop(0);
							
							for(int a=0;a<7;a++)
							{
								if(a!=5)
								{
									alatMusik[(a*3)+2].gotoAndStop(0);
								}
							}
							bobby.gotoAndStop(0);
							isPlaying = false;
						}
						else if(idxPlaying<21)
						{
							for(int a=18;a<21;a++)
							{
								alatMusik[a].transform.position = savePosisi;
								alatMusik[a].Hide(true);
							}
							alatMusik[20].Hide(false);
							alatMusik[20].gotoAndStop(0);
							
							for(int a=0;a<7;a++)
							{
								if(a!=6)
								{
									alatMusik[(a*3)+2].gotoAndStop(0);
								}
							}
							bobby.gotoAndStop(0);
							isPlaying = false;
						}
						// This is the only place where clicking is allowed again.
						urut = 15;
						boleKlik = true;
					}
			break;
			case 15:
				
			break;
		}
	}
	
	/// <summary>
	/// Handler for all seven buttons. It narrates the chosen instrument, picks a random song, saves
	/// the button position, moves the group's three sprites to a fixed spot and hides them, then
	/// reveals the song sprite; the song itself starts later from Update via playAlatMusik.
	/// </summary>
	public void klikAlatMusik(IUIObject obj)
	{
		// The lock is taken before the name check, so an accepted click stays locked until a song
		// finishes and Update releases it.
		if(boleKlik)
		{
			boleKlik = false;
			
			tempNama = obj.name;
			
			if(tempNama == "alatMusik0")
			{
				if(!isPlaying)
				{
					PlayComment("biola",0);
					
					if(gameLang == "Indo")
					{
						bobby.playAnimCode("biolaI");
					}
					else
					{
						bobby.playAnimCode("biola");
					}
					isPlaying = true;
					
					print("alat musik 0");
					// Range(1,4) yields 1, 2 or 3; songs 2 and 3 both show sprite 1.
					laguKe = UnityEngine.Random.Range(1,4);
					
					// The button's own position is kept so the whole group can be returned to it
					// afterwards.
					savePosisi = alatMusik[2].transform.position;
					for(int a=0;a<3;a++)
					{
						// All three sprites go to the same spot and are hidden; only the chosen
						// one is shown again below.
						alatMusik[a].transform.position = new Vector3(-15f,-100f,800f);
						alatMusik[a].Hide(true);
					}
					if(laguKe == 1)
					{
						alatMusik[0].Hide(false);
					}
					else if(laguKe == 2)
					{
						alatMusik[1].Hide(false);
					}
					else if(laguKe == 3)
					{
						alatMusik[1].Hide(false);
					}
					
				}
			}
			else if(tempNama == "alatMusik1")
			{
				if(!isPlaying)
				{
					PlayComment("drum",0);
					
					if(gameLang == "Indo")
					{
						bobby.playAnimCode("drumI");
					}
					else
					{
						bobby.playAnimCode("drum");
					}
					isPlaying = true;
					print("alat musik 1");
					laguKe = UnityEngine.Random.Range(1,4);
					
					savePosisi = alatMusik[5].transform.position;
					for(int a=3;a<6;a++)
					{
						alatMusik[a].transform.position = new Vector3(-15f,-100f,800f);
						alatMusik[a].Hide(true);
					}
					if(laguKe == 1)
					{
						alatMusik[3].transform.position = new Vector3(-15f,-130f,800f);
						alatMusik[3].Hide(false);
					}
					else if(laguKe == 2)
					{
						alatMusik[4].transform.position = new Vector3(-15f,-130f,800f);
						alatMusik[4].Hide(false);
					}
					else if(laguKe == 3)
					{
						alatMusik[4].transform.position = new Vector3(-15f,-130f,800f);
						alatMusik[4].Hide(false);
					}
				}
			}
			else if(tempNama == "alatMusik2")
			{
				if(!isPlaying)
				{
					PlayComment("gitar",0);
					
					if(gameLang == "Indo")
					{
						bobby.playAnimCode("gitarI");
					}
					else
					{
						bobby.playAnimCode("gitar");
					}
					isPlaying = true;
					print("alat musik 2");
					
					laguKe = UnityEngine.Random.Range(1,4);
					
					savePosisi = alatMusik[8].transform.position;
					for(int a=6;a<9;a++)
					{
						alatMusik[a].transform.position = new Vector3(-15f,-100f,800f);
						alatMusik[a].Hide(true);
					}
					if(laguKe == 1)
					{
						alatMusik[6].Hide(false);
					}
					else if(laguKe == 2)
					{
						alatMusik[7].Hide(false);
					}
					else if(laguKe == 3)
					{
						alatMusik[7].Hide(false);
					}
				}
			}
			else if(tempNama == "alatMusik3")
			{
				if(!isPlaying)
				{
					PlayComment("harmonika",0);
					
					if(gameLang == "Indo")
					{
						bobby.playAnimCode("harmonikaI");
					}
					else
					{
						bobby.playAnimCode("harmonika");
					}
					isPlaying = true;
					print("alat musik 3");
					laguKe = UnityEngine.Random.Range(1,4);
					
					savePosisi = alatMusik[11].transform.position;
					for(int a=9;a<12;a++)
					{
						alatMusik[a].transform.position = new Vector3(-15f,-100f,800f);
						alatMusik[a].Hide(true);
					}
					if(laguKe == 1)
					{
						alatMusik[9].Hide(false);
					}
					else if(laguKe == 2)
					{
						alatMusik[10].transform.position = new Vector3(-15f,-130f,800f);
						alatMusik[10].Hide(false);
					}
					else if(laguKe == 3)
					{
						alatMusik[10].transform.position = new Vector3(-15f,-130f,800f);
						alatMusik[10].Hide(false);
					}
				}
			}
			else if(tempNama == "alatMusik4")
			{
				if(!isPlaying)
				{
					PlayComment("piano",0);
					
					if(gameLang == "Indo")
					{
						bobby.playAnimCode("pianoI");
					}
					else
					{
						bobby.playAnimCode("piano");
					}
					isPlaying = true;
					print("alat musik 4");
					laguKe = UnityEngine.Random.Range(1,4);
					
					savePosisi = alatMusik[14].transform.position;
					for(int a=12;a<15;a++)
					{
						alatMusik[a].transform.position = new Vector3(-15f,-100f,800f);
						alatMusik[a].Hide(true);
					}
					if(laguKe == 1)
					{
						alatMusik[12].Hide(false);
					}
					else if(laguKe == 2)
					{
						alatMusik[13].Hide(false);
					}
					else if(laguKe == 3)
					{
						alatMusik[13].Hide(false);
					}
				}
			}
			else if(tempNama == "alatMusik5")
			{
				if(!isPlaying)
				{
					PlayComment("seruling",0);
					
					if(gameLang == "Indo")
					{
						bobby.playAnimCode("serulingI");
					}
					else
					{
						bobby.playAnimCode("seruling");
					}
					isPlaying = true;
					print("alat musik 5");
					laguKe = UnityEngine.Random.Range(1,4);
					
					savePosisi = alatMusik[17].transform.position;
					for(int a=15;a<18;a++)
					{
						alatMusik[a].transform.position = new Vector3(-15f,-100f,800f);
						alatMusik[a].Hide(true);
					}
					if(laguKe == 1)
					{
						// For the flute, song 1 uses sprite 16 and songs 2 and 3 use sprite 15,
						// the reverse of the other groups, each placed at y -140.
						alatMusik[16].transform.position = new Vector3(-15f,-140f,800f);
						alatMusik[16].Hide(false);
					}
					else if(laguKe == 2)
					{
						alatMusik[15].transform.position = new Vector3(-15f,-140f,800f);
						alatMusik[15].Hide(false);
					}
					else if(laguKe == 3)
					{
						alatMusik[15].transform.position = new Vector3(-15f,-140f,800f);
						alatMusik[15].Hide(false);
					}
				}
			}
			else if(tempNama == "alatMusik6")
			{
				if(!isPlaying)
				{
					PlayComment("terompet",0);
					
					if(gameLang == "Indo")
					{
						bobby.playAnimCode("terompetI");
					}
					else
					{
						bobby.playAnimCode("terompet");
					}
					isPlaying = true;
					print("alat musik 6");
					
					laguKe = UnityEngine.Random.Range(1,4);
					
					savePosisi = alatMusik[20].transform.position;
					for(int a=18;a<21;a++)
					{
						alatMusik[a].transform.position = new Vector3(-15f,-100f,800f);
						alatMusik[a].Hide(true);
					}
					if(laguKe == 1)
					{
						alatMusik[18].transform.position = new Vector3(-15f,-160f,800f);
						alatMusik[18].Hide(false);
					}
					else if(laguKe == 2)
					{
						alatMusik[19].Hide(false);
					}
					else if(laguKe == 3)
					{
						alatMusik[19].Hide(false);
					}
				}
			}
			
			// Set for every accepted click, so Update calls playAlatMusik once the narration ends.
			urutComment = 10;
		}
	}
	
	/// <summary>
	/// Starts the chosen song once the intro is over and no narration is playing. It registers
	/// selesaiLagu as the completion callback on the song sprite, plays its laguN animation,
	/// records idxPlaying, gives each of the six other buttons a song-specific animation, and shows
	/// kotakTransparan so a tap can stop the song.
	/// </summary>
	public void playAlatMusik()
	{
		if(!lgJelasin)
		{
			if(!komentar_GMusik.isPlaying)
			{
				switch(tempNama)
				{
					case "alatMusik0":
						// Sound clip indices follow 3 times the instrument number plus song minus
						// one, for example drum song 2 uses 4; the flute's songs 1 and 2 use 16
						// and 15 instead.
						if(laguKe == 1)
						{
							alatMusik[0].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[0].playAnimCode("lagu1");
							idxPlaying = 0;
							for(int a=0;a<7;a++)
							{
								if(a!=0)
								{
									alatMusik[(a*3)+2].playAnimCode("ayomama");
									// PlaySFX runs once per other button, six times in all, each
									// time restarting the same clip with the background music
									// muted, so one clip ends up playing.
									PlaySFX(2,0f);
								}
							}
							
						}
						else if(laguKe == 2)
						{
							alatMusik[1].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[1].playAnimCode("lagu2");
							idxPlaying = 1;
							for(int a=0;a<7;a++)
							{
								if(a!=0)
								{
									alatMusik[(a*3)+2].playAnimCode("anginmamiri");
									PlaySFX(0,0f);
								}
							}
						}
						else if(laguKe == 3)
						{
							alatMusik[1].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[1].playAnimCode("lagu3");
							idxPlaying = 1;
							for(int a=0;a<7;a++)
							{
								if(a!=0)
								{
									alatMusik[(a*3)+2].playAnimCode("balonku");
									PlaySFX(1,0f);
								}
							}
						}
						bobby.playAnimCode("joget");
						kotakTransparan.Hide(false);
						// Showing the overlay lets a tap stop the song through
						// klikKotakTransparan.
						kotakTransparan.SetValueChangedDelegate(klikKotakTransparan);
					break;
					case "alatMusik1":
						if(laguKe == 1)
						{
							alatMusik[3].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[3].playAnimCode("lagu1");
							idxPlaying = 3;
							for(int a=0;a<7;a++)
							{
								if(a!=1)
								{
									alatMusik[(a*3)+2].playAnimCode("drum1");
									PlaySFX(3,0f);
								}
							}
						}
						else if(laguKe == 2)
						{
							alatMusik[4].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[4].playAnimCode("lagu2");
							idxPlaying = 4;
							for(int a=0;a<7;a++)
							{
								if(a!=1)
								{
									alatMusik[(a*3)+2].playAnimCode("drum2");
									PlaySFX(4,0f);
								}
							}
						}
						else if(laguKe == 3)
						{
							alatMusik[4].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[4].playAnimCode("lagu3");
							idxPlaying = 4;
							for(int a=0;a<7;a++)
							{
								if(a!=1)
								{
									alatMusik[(a*3)+2].playAnimCode("drum3");
									PlaySFX(5,0f);
								}
							}
						}
						bobby.playAnimCode("joget");
						kotakTransparan.Hide(false);
						kotakTransparan.SetValueChangedDelegate(klikKotakTransparan);
					break;
					case "alatMusik2":
						if(laguKe == 1)
						{
							alatMusik[6].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[6].playAnimCode("lagu1");
							idxPlaying = 6;
							for(int a=0;a<7;a++)
							{
								if(a!=2)
								{
									alatMusik[(a*3)+2].playAnimCode("becak");
									PlaySFX(6,0f);
								}
							}
						}
						else if(laguKe == 2)
						{
							alatMusik[7].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[7].playAnimCode("lagu2");
							idxPlaying = 7;
							for(int a=0;a<7;a++)
							{
								if(a!=2)
								{
									alatMusik[(a*3)+2].playAnimCode("ka");
									PlaySFX(7,0f);
								}
							}
						}
						else if(laguKe == 3)
						{
							alatMusik[7].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[7].playAnimCode("lagu3");
							idxPlaying = 7;
							for(int a=0;a<7;a++)
							{
								if(a!=2)
								{
									alatMusik[(a*3)+2].playAnimCode("sepeda");
									PlaySFX(8,0f);
								}
							}
						}
						bobby.playAnimCode("joget");
						kotakTransparan.Hide(false);
						kotakTransparan.SetValueChangedDelegate(klikKotakTransparan);
					break;
					case "alatMusik3":
						if(laguKe == 1)
						{
							alatMusik[9].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[9].playAnimCode("lagu1");
							idxPlaying = 9;
							for(int a=0;a<7;a++)
							{
								if(a!=3)
								{
									alatMusik[(a*3)+2].playAnimCode("layang");
									PlaySFX(9,0f);
								}
							}
						}
						else if(laguKe == 2)
						{
							alatMusik[10].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[10].playAnimCode("lagu2");
							idxPlaying = 10;
							for(int a=0;a<7;a++)
							{
								if(a!=3)
								{
									alatMusik[(a*3)+2].playAnimCode("puncak");
									PlaySFX(10,0f);
								}
							}
						}
						else if(laguKe == 3)
						{
							alatMusik[10].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[10].playAnimCode("lagu3");
							idxPlaying = 10;
							for(int a=0;a<7;a++)
							{
								if(a!=3)
								{
									alatMusik[(a*3)+2].playAnimCode("sayonara");
									PlaySFX(11,0f);
								}
							}
						}
						bobby.playAnimCode("joget");
						kotakTransparan.Hide(false);
						kotakTransparan.SetValueChangedDelegate(klikKotakTransparan);
					break;
					case "alatMusik4":
						if(laguKe == 1)
						{
							alatMusik[12].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[12].playAnimCode("lagu1");
							idxPlaying = 12;
							for(int a=0;a<7;a++)
							{
								if(a!=4)
								{
									alatMusik[(a*3)+2].playAnimCode("bangun");
									PlaySFX(12,0f);
								}
							}
						}
						else if(laguKe == 2)
						{
							alatMusik[13].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[13].playAnimCode("lagu2");
							idxPlaying = 13;
							for(int a=0;a<7;a++)
							{
								if(a!=4)
								{
									alatMusik[(a*3)+2].playAnimCode("bebek");
									PlaySFX(13,0f);
								}
							}
						}
						else if(laguKe == 3)
						{
							alatMusik[13].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[13].playAnimCode("lagu3");
							idxPlaying = 13;
							for(int a=0;a<7;a++)
							{
								if(a!=4)
								{
									alatMusik[(a*3)+2].playAnimCode("hujan");
									PlaySFX(14,0f);
								}
							}
						}
						bobby.playAnimCode("joget");
						kotakTransparan.Hide(false);
						kotakTransparan.SetValueChangedDelegate(klikKotakTransparan);
					break;
					case "alatMusik5":
						if(laguKe == 1)
						{
							alatMusik[16].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[16].playAnimCode("lagu1");
							idxPlaying = 16;
							for(int a=0;a<7;a++)
							{
								if(a!=5)
								{
									alatMusik[(a*3)+2].playAnimCode("delman");
									PlaySFX(16,0f);
								}
							}
						}
						else if(laguKe == 2)
						{
							alatMusik[15].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[15].playAnimCode("lagu2");
							idxPlaying = 15;
							for(int a=0;a<7;a++)
							{
								if(a!=5)
								{
									alatMusik[(a*3)+2].playAnimCode("bintang");
									PlaySFX(15,0f);
								}
							}
						}
						else if(laguKe == 3)
						{
							alatMusik[15].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[15].playAnimCode("lagu3");
							idxPlaying = 15;
							for(int a=0;a<7;a++)
							{
								if(a!=5)
								{
									alatMusik[(a*3)+2].playAnimCode("sayang");
									PlaySFX(17,0f);
								}
							}
						}
						bobby.playAnimCode("joget");
						kotakTransparan.Hide(false);
						kotakTransparan.SetValueChangedDelegate(klikKotakTransparan);
					break;
					case "alatMusik6":
						if(laguKe == 1)
						{
							alatMusik[18].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[18].playAnimCode("lagu1");
							idxPlaying = 18;
							for(int a=0;a<7;a++)
							{
								if(a!=6)
								{
									alatMusik[(a*3)+2].playAnimCode("gelang");
									PlaySFX(18,0f);
								}
							}
						}
						else if(laguKe == 2)
						{
							alatMusik[19].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[19].playAnimCode("lagu2");
							idxPlaying = 19;
							for(int a=0;a<7;a++)
							{
								if(a!=6)
								{
									alatMusik[(a*3)+2].playAnimCode("kutilang");
									PlaySFX(19,0f);
								}
							}
						}
						else if(laguKe == 3)
						{
							alatMusik[19].SetAnimCompleteDelegate(selesaiLagu);
							alatMusik[19].playAnimCode("lagu3");
							idxPlaying = 19;
							for(int a=0;a<7;a++)
							{
								if(a!=6)
								{
									alatMusik[(a*3)+2].playAnimCode("soleram");
									PlaySFX(20,0f);
								}
							}
						}
						bobby.playAnimCode("joget");
						kotakTransparan.Hide(false);
						kotakTransparan.SetValueChangedDelegate(klikKotakTransparan);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Completion callback on the song sprite; it only flags Update, which waits for IsAnimating to
	/// turn false before restoring the group.
	/// </summary>
	private void selesaiLagu(SpriteBase sprite)
	{
		urut = 10;
	}
	
	/// <summary>
	/// Stops the song animation and its sound early; idxPlaying already points at the playing
	/// sprite because playAlatMusik sets it before showing the overlay.
	/// </summary>
	public void klikKotakTransparan(IUIObject obj)
	{
		alatMusik[idxPlaying].StopAnim();
		sfx_GMusik.Stop();
	}
	
	/// <summary>
	/// Idle prompt run by the 50-second timer: picks ranTr 1 or 2, plays the matching presenter
	/// animation, then the matching comment (clip 8 or 9).
	/// </summary>
	private void gadaReaksi()
	{
		ranTr = UnityEngine.Random.Range(1,3);
		if(gameLang == "Indo")
		{
			if(ranTr == 1)
			{
				bobby.playAnimCode("bb119I");
			}
			else
			{
				bobby.playAnimCode("bb120I");
			}
		}
		else if(gameLang == "Eng")
		{
			if(ranTr == 1)
			{
				bobby.playAnimCode("bb119");
			}
			else
			{
				bobby.playAnimCode("bb120");
			}
		}
		// Runs whatever the language; with neither Indo nor Eng, PlayComment plays nothing.
		PlayComment("takReaksi",0);
	}
	
	private void PlaySFX(int index, float delay)
	{
		// Mutes the background music for the effect; only Update's song cleanup turns it back up
		// to 1.
		bgm_GMusik.audioSource.volume = 0f;
		sfx_GMusik.audio.clip = sfx_list[index];
		// The ulong overload of AudioSource.Play takes its delay in audio samples, not seconds;
		// every call here passes 0.
		sfx_GMusik.Play((ulong)delay);
	}
	
	/// <summary>
	/// Maps a comment type to an index into komentar_listIndo or komentar_listEng and plays it on
	/// the comment source, replacing any clip in progress, and records the type in komenSekarang
	/// for OnGUI.
	/// </summary>
	private void PlayComment(string tipeKomen, float delay)
	{
		// Each type passed in must match a branch below, since -1 is not a valid array index.
		int index = -1;
		
		// Every type except semangat plays; semangat plays only when no comment is sounding and
		// the language is Indo or Eng.
		if((tipeKomen != "semangat") || (gameLang == "Indo" && !komentar_GMusik.isPlaying || gameLang == "Eng" && !komentar_GMusik.isPlaying))
		{	
			komenSekarang = tipeKomen;
			
			if(tipeKomen ==  "penjelasan")
			{
				index = 0;
			}
			else if(tipeKomen == "biola")
			{
				index = 1;
			}
			else if(tipeKomen == "drum")
			{
				index = 2;
			}
			else if(tipeKomen == "gitar")
			{
				index = 3;
			}
			else if(tipeKomen == "harmonika")
			{
				index = 4;
			}
			else if(tipeKomen == "piano")
			{
				index = 5;
			}
			else if(tipeKomen == "seruling")
			{
				index = 6;
			}
			else if(tipeKomen == "terompet")
			{
				index = 7;
			}
			else if(tipeKomen == "takReaksi")
			{
				// takReaksi and keluar each have two clips, chosen by ranTr or ranKl, which the
				// caller set just before.
				if(ranTr == 1)
				{
					index = 8;
				}
				else
				{
					index = 9;
				}
			}
			else if(tipeKomen == "keluar")
			{
				if(ranKl == 1)
				{
					index = 10;
				}
				else
				{
					index = 11;
				}
			}
			
			if(gameLang == "Indo")
			{
				komentar_GMusik.audio.clip = komentar_listIndo[index];
				komentar_GMusik.Play((ulong)delay);
			}
			else if(gameLang == "Eng")
			{
				komentar_GMusik.audio.clip = komentar_listEng[index];
				komentar_GMusik.Play((ulong)delay);
			}
		}
	}
	
	/// <summary>
	/// On any mouse event, cuts short the intro, idle or exit comment and restarts the 50-second
	/// idle countdown; instrument narrations are not cut this way. Stopping the intro lets Update
	/// clear lgJelasin on the next frame.
	/// </summary>
	void OnGUI() {
        Event e = Event.current;
        if (e.isMouse) {
			if(komentar_GMusik.isPlaying)
			{
				if(komenSekarang=="penjelasan" || komenSekarang=="takReaksi" || komenSekarang=="keluar")
				{
					bobby.gotoAndStop(0);
					komentar_GMusik.Stop();
				}
			}
			
			// Cancel and reschedule so the idle prompt comes only after 50 seconds without mouse
			// input.
			CancelInvoke("gadaReaksi");
			InvokeRepeating("gadaReaksi", 50, 50f);
		}
	}
	
	//UI
	private void klikUI(IUIObject obj)
	{
		// Update's exit path picks this flag up on its next frame, while the overlay is shown at
		// once.
		classUI.isCallUIBack = true;
		UIKotakTransparan.Hide(false);
		
	}
}
