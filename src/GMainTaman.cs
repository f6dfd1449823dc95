/*
 * Runs a playground scene in which eight buttons each start their own animation sequence for one
 * piece of equipment: a randomly chosen shape sprite comes in, plays on the equipment and leaves,
 * all driven frame by frame from Update through one step counter per piece. Some steps are waiting
 * states that Update leaves untouched; an EZAnimation or sprite-complete callback moves the
 * counter on by copying a staged "next" step into it, while other steps poll IsAnimating or move
 * the sprite one unit per frame. All sequences share one looping footstep source through a flag
 * array, and spoken comments in Indonesian or English come from PlayComment, started by clicks, by
 * the intro and by an idle coroutine. The back button stops all sound, plays a farewell and, once
 * it ends, pauses every sprite and loads the loading scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GMainTaman : MonoBehaviour {

	/// <summary>
	/// Replaced in Start by the UI language in lower case; PlayComment only picks a clip when this
	/// is exactly "indo" or "eng".
	/// </summary>
	string GameLang = "indo";

	/// <summary>
	/// Filled in Start from objects named "tombol0" to "tombol7". The index is the equipment: 0 and
	/// 1 the swings, 2 the horse, 3 the pipe, 4 the seesaw, 5 the sand, 6 the ring, 7 the slide.
	/// </summary>
	UIButton[] btMain = new UIButton[8];
	int maxBtMain = 8;
	/// <summary>
	/// Each urut counter is a step number: 0 means idle, and 20 (set by klikBtMain) starts the
	/// sequence. Each nextUrut field holds the step that the matching callback writes into its
	/// counter when a move or animation finishes.
	/// </summary>
	int urutAyunan1;
	int nextUrutAyunan1;
	int urutAyunan2;
	int nextUrutAyunan2;
	int urutKuda;
	int urutPipa;
	int nextUrutPipa;
	int urutJungkat;
	int nextUrutJungkat;
	int urutPasir;
	int nextUrutPasir;
	int urutLingkar;
	int nextUrutLingkar;
	int urutLuncur;

	//PackedSprite
	PackedSprite[] objShape = new PackedSprite[9];
	/// <summary>
	/// objShape slots are 0 and 1 for the swings, 2 horse, 3 pipe, 4 and 5 the two seesaw riders, 6
	/// sand, 7 ring and 8 slide. animShape keeps the last AnimatePosition started for each slot so
	/// that leaving the scene can stop it.
	/// </summary>
	EZAnimation[] animShape = new EZAnimation[9];
	/// <summary>
	/// Each jnsShape value is drawn in 1..5 and picks the sprite name prefix through
	/// getStringShape; the sand and ring sequences also branch on it to choose positions and
	/// sounds.
	/// </summary>
	int jnsShapeAyunan1 = 1;
	int jnsShapeAyunan2 = 1;
	int jnsShapeKuda = 1;
	int jnsShapePipa = 1;
	int jnsShapeJungkat = 1;
	int jnsShapePasir = 1;
	int jnsShapeLingkar = 1;
	int jnsShapeLuncur = 1;
	//Sfx
	AudioSource audioSfxAyunan;
	AudioSource audioSfxJungkat;
	AudioSource audioSfxLingkar;
	AudioSource audioSfxLangkah;
	AudioSource audioSfxLuncur;
	AudioSource audioSfxLompat;
	AudioSource audioSfxKuda;
	AudioSource audioSfxPasir;
	/// <summary>
	/// One footstep request flag per equipment, in the same order as btMain. The static maxSfx is
	/// initialised before any instance field, so this array has length 8 even though maxSfx is
	/// declared below it.
	/// </summary>
	bool[] MoPlaySfxLangkah = new bool[maxSfx];
	static int maxSfx = 8;
	/// <summary>
	/// Exclusive upper bound for the integer Random.Range, so shapes are drawn from 1 to 5.
	/// </summary>
	int maxRangeRandom = 6;
	
	/// <summary>
	/// Ring clips: 0 to 2 play during the ring's main animation for shapes 1, 2 and 4/5, and 3
	/// plays during shape 3's entry. Sand clips: 0 plays at shape 3's entry, and 1 plays during
	/// shape 1's main animation.
	/// </summary>
	public AudioClip[] sfxLingkarClip = new AudioClip[4] ; 
	public AudioClip[] sfxPasirClip = new AudioClip[2] ; 
	//Game Logic
	int MainUrut = 80;
	//komentar
	//Grup -> Game Geometri , Cara Main, No Respon
	public AudioClip[] commentListIndo = new AudioClip[7];
	/// <summary>
	/// Both lists share one layout of seven clips: 0 is the instructions, 1 and 2 the geometry
	/// remarks, 3 and 4 the no-response prompts, 5 and 6 the farewells. PlayComment indexes them
	/// directly.
	/// </summary>
	public AudioClip[] commentListEng = new AudioClip[7];
	public AudioSource audioSourceKomentar;
	/// <summary>
	/// Counts CallIdle ticks. A button click resets it, and so does any tick on which a comment is
	/// still playing.
	/// </summary>
	int countIdlePoint;
	bool adaButtonDown;

	/// <summary>
	/// Set once the farewell has finished. Every animation callback checks it, so a move that
	/// completes during shutdown cannot push a sequence forward again.
	/// </summary>
	bool keluarDariGame;

	//User Interface
	UI classUI = new UI();
	//User Interface
	int urutUI;
	/// <summary>
	/// urutUI is 0 while waiting for the back button, 5 while the farewell plays, and -5 once the
	/// scene load has been requested. UIBawah is the back button, and UIKotakTransparan is the
	/// overlay shown when it is pressed.
	/// </summary>
	public UIButton[] userInterface = new UIButton[5];
	public UIButton UIBawah;
	public UIButton UIKotakTransparan;

	
	// Use this for initialization
	void Start () 
	{
		//User Interface
		urutUI = 0;
		// The overlay and the five extra UI buttons start hidden; klikUI shows the overlay again.
		UIKotakTransparan.Hide(true);
		for(int i=0; i<5; i++)
		{
			userInterface[i].Hide(true);
		}
		// Cleared here so that only a press of UIBawah after load, through klikUI, starts the exit
		// in Update.
		classUI.isCallUIBack = false;
		UIBawah.SetValueChangedDelegate(klikUI);

		//komentar
		GameLang = classUI.gameLanguage;
		// Lowercasing lets values such as "Indo" or "ENG" match the exact comparisons in
		// PlayComment.
		GameLang = GameLang.ToLowerInvariant();
		
		string name = "";
		for(int i=0; i<maxBtMain; i++)
		{
			name = "tombol"+i.ToString();
			// Each button must exist under its name; GameObject.Find returns null otherwise, and
			// GetComponent on it throws. Every button reports to klikBtMain, which finds the index
			// by comparing references.
			btMain[i] = GameObject.Find(name).GetComponent<UIButton>();
			btMain[i].AddValueChangedDelegate(klikBtMain);
		}
		
		//Object
		name = "Ketupat-ayun_1";
		// These Ketupat sprites are only the initial contents of each slot. Step 20 of every
		// sequence replaces its slot with the sprite for the randomly drawn shape.
		objShape[0] = GameObject.Find(name).GetComponent<PackedSprite>();
		name = "Ketupat-ayun_2";
		objShape[1] = GameObject.Find(name).GetComponent<PackedSprite>();
		name = "Ketupat-kuda";
		objShape[2] = GameObject.Find(name).GetComponent<PackedSprite>();
		name = "Ketupat-pipa";
		objShape[3] = GameObject.Find(name).GetComponent<PackedSprite>();
		name = "Ketupat-jungkat_1";
		objShape[4] = GameObject.Find(name).GetComponent<PackedSprite>();
		name = "Ketupat-jungkat_2";
		objShape[5] = GameObject.Find(name).GetComponent<PackedSprite>();
		name = "Ketupat-pasir";
		objShape[6] = GameObject.Find(name).GetComponent<PackedSprite>();
		name = "Ketupat-lingkar";
		objShape[7] = GameObject.Find(name).GetComponent<PackedSprite>();
		name = "Ketupat-luncur";
		objShape[8] = GameObject.Find(name).GetComponent<PackedSprite>();
		//AutoSound
		urutAyunan1 = 0;
		urutAyunan2 = 0;
		urutKuda = 0;
		urutPipa = 0;
		urutJungkat = 0;
		urutPasir = 0;
		urutLingkar = 0;
		urutLuncur = 0;
		
		// No footsteps are requested at the start.
		for(int i=0; i<maxSfx; i++)
		{
			MoPlaySfxLangkah[i] = false;
		}

		audioSfxAyunan = GameObject.Find("audioSfxAyunan").GetComponent<AudioSource>();
		audioSfxJungkat = GameObject.Find("audioSfxJungkatJungkit").GetComponent<AudioSource>(); 
		audioSfxLingkar = GameObject.Find("audioSfxLingkaran").GetComponent<AudioSource>();
		audioSfxLangkah = GameObject.Find("audioSfxLangkah").GetComponent<AudioSource>(); 
		audioSfxLompat = GameObject.Find("audioSfxLompat").GetComponent<AudioSource>();
		audioSfxLuncur = GameObject.Find("audioSfxLuncur").GetComponent<AudioSource>(); 
		audioSfxKuda = GameObject.Find("audioSfxKuda").GetComponent<AudioSource>(); 
		audioSfxPasir = GameObject.Find("audioSfxPasir").GetComponent<AudioSource>();
		audioSourceKomentar = GameObject.Find("audioKomentar").GetComponent<AudioSource>(); 

		
		// Step 80 makes the first Update block input, play the instructions and start the idle
		// coroutine.
		MainUrut = 80;
		keluarDariGame = false;
	}
	
	public void klikBtMain(IUIObject obj)
	{
		// Clicks count only once MainUrut has reached 100, which happens in the first Update. The
		// exit sets it to -5, so clicks are ignored from then on.
		if(MainUrut >= 100)
		{
			for(int i=0; i<maxBtMain; i++)
			{
				if(obj == btMain[i])
				{
					switch(i)
					{
					case 0:
						// A sequence is started only when it is idle (0 or below), so clicking a
						// button while its equipment is busy does not restart it.
						if(urutAyunan1 <= 0)
						{
							urutAyunan1 = 20;
						}
						break;
					case 1:
						if(urutAyunan2 <= 0)
						{
							urutAyunan2 = 20;
						}
						break;
					case 2:
						if(urutKuda <= 0)
						{
							urutKuda = 20;
						}
						break;
					case 3:
						if(urutPipa <= 0)
						{
							urutPipa = 20;
						}
						break;
					case 4:
						if(urutJungkat <= 0)
						{
							urutJungkat = 20;
						}
						break;
					case 5:
						if(urutPasir <= 0)
						{
							urutPasir = 20;
						}
						break;
					case 6:
						if(urutLingkar <= 0)
						{
							urutLingkar = 20;
						}
						break;
					case 7:
						if(urutLuncur <= 0)
						{
							urutLuncur = 20;
						}
						break;
					}
					
					// Every recognised click resets the idle count. Random.Range(0,3) returns 0, 1
					// or 2, so a geometry remark plays on about one click in three, and only when
					// no comment is already playing.
					countIdlePoint = 0;
					int cekRandomGeometri = Random.Range(0,3);
					if(cekRandomGeometri <= 0)
					{
						if(audioSourceKomentar.isPlaying == false)
						{
							PlayComment("geometri",0);	
						}
					}		
					break;
				}
			}
		}
	}
	
	void Update () 
	{

		// Handles the exit, which takes two stages so that the farewell finishes before the scene
		// changes.
		switch(urutUI)
		{
		case 0:
			// When back is pressed, every sound and the idle coroutine are stopped before the
			// farewell plays. MainUrut becomes -5, which also blocks further clicks in klikBtMain.
			if(classUI.isCallUIBack == true)
			{
				audioSourceKomentar.Stop();
				
				audioSfxAyunan.Stop();
				audioSfxJungkat.Stop();
				audioSfxLingkar.Stop();
				audioSfxLangkah.Stop();
				audioSfxLuncur.Stop();
				audioSfxLompat.Stop();
				audioSfxKuda.Stop();
				audioSfxPasir.Stop();
				
				StopCoroutine("CallIdle");
				PlayComment("out",0);

				
				MainUrut = -5;
				urutUI = 5;
			}
			break;
		case 5:
			// Runs once the farewell has ended, or at once if a mouse click cut it short.
			// keluarDariGame is set before any animation is stopped so that no callback can move a
			// sequence on. Every objShape slot must hold a sprite, because PauseAnim is called on
			// all nine.
			if(audioSourceKomentar.isPlaying == false)
			{
				keluarDariGame = true;
			
				for(int i=0; i<9; i++)
				{
					objShape[i].PauseAnim();
					
					if(animShape[i] != null)
					{
						animShape[i].Stop();
					}
				}
				
				classUI.isCallUIBack = false;
				GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
				Application.LoadLevel("loading");
				// Moving to -5 leaves no matching case, so the scene load is requested only once.
				urutUI = -5;
			}
			break;
		case 10:
			break;
		}

		//----GameLogic----
		switch(MainUrut)
		{
		case 80:
			UIManager.instance.blockInput = true;
			PlayComment("cara-main",0);
			StartCoroutine("CallIdle",true);
			MainUrut = 100;
			break;
		case 100:
			if(audioSourceKomentar.isPlaying == false)
			{
				UIManager.instance.blockInput = false;
				MainUrut = 110;
			}
			break;
		case 200:
			StopCoroutine("CallIdle");
			MainUrut = 210;
			break;
		}
		
		// Swing 1 sequence. Step 20 walks the shape from x 450 to 350 over 2 seconds, then 40
		// moves it diagonally to (225,15), and 60 seats it and starts "ayun0". Step 80 walks it
		// off the seat, 100 plays "turun-ayun", 120 starts "keluar-ayun", and 140 walks it right
		// to x 450 and hides it. Steps 30, 50, 70, 90 and 110 are waits that a callback ends by
		// copying nextUrutAyunan1.
		switch(urutAyunan1)
		{
		case 20:
			jnsShapeAyunan1 = Random.Range(1,maxRangeRandom);
			string name = getStringShape(jnsShapeAyunan1)+"-ayun_1";
			objShape[0] = GameObject.Find(name).GetComponent<PackedSprite>();
			
			objShape[0].transform.position = new Vector3(450,-105,889);
			objShape[0].Hide(false);
			
				
			// PindahUrutAyunan1 fires when the 2-second move ends and sets the counter to the
			// staged 40.
			animShape[0] = AnimatePosition.Do(objShape[0].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(350,-105,889),EZAnimation.linear,2,0,null,PindahUrutAyunan1);
	
			MoPlaySfxLangkah[0] = true;
			CallPlaySfxLangkah();
			objShape[0].PlayAnim("masuk-ayun");
				
			nextUrutAyunan1 = 40;
			urutAyunan1 = 30;
			break;
		case 40:
				animShape[0] = AnimatePosition.Do(objShape[0].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(225,15,889),EZAnimation.linear,2,0,null,PindahUrutAyunan1);

			objShape[0].PlayAnim("serong-masuk-ayun");
				
			nextUrutAyunan1 = 60;
			urutAyunan1 = 50;
			break;
		case 60:
			MoPlaySfxLangkah[0] = false;
			CallPlaySfxLangkah();
			
			btMain[0].Hide(true);
			objShape[0].transform.position = new Vector3(202,75,890);
			
			objShape[0].PlayAnim("ayun0");
			if(audioSfxAyunan.isPlaying == false)
			{
				audioSfxAyunan.loop = true;
				audioSfxAyunan.Play();
			}
				
			// The sprite-complete callback moves the counter from 70 to 80 when "ayun0" ends;
			// CekAnimAyunan1 then clears itself.
			objShape[0].SetAnimCompleteDelegate(CekAnimAyunan1);
			
			urutAyunan1 = 70;
			nextUrutAyunan1 = 80;
			break;
		case 80:
			
			// Keeps the shared swing sound going, since the other swing may have stopped it.
			if(audioSfxAyunan.isPlaying == false)
			{
				audioSfxAyunan.Play();
			}
			
			// While the swing animation runs, the button stays hidden. Once the animation stops,
			// the sound is stopped, the button comes back and the shape walks from (225,15) to
			// (185,42).
			if(objShape[0].IsAnimating() == false)
			{
				audioSfxAyunan.Stop();
				
				btMain[0].Hide(false);
				MoPlaySfxLangkah[0] = true;
				CallPlaySfxLangkah();
				objShape[0].transform.position = new Vector3(225,15,889);
				
				animShape[0] = AnimatePosition.Do(objShape[0].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(185,42,889),EZAnimation.linear,2,0,null,PindahUrutAyunan1);
				
				objShape[0].PlayAnim("serong-masuk-ayun");
				
				urutAyunan1 = 90;
				nextUrutAyunan1 = 100;
			}
			break;
		case 100:
			// Moves the sprite 2 units along z before the dismount animation plays.
			objShape[0].transform.Translate(0,0,2f);
			objShape[0].PlayAnim("turun-ayun");
			objShape[0].SetAnimCompleteDelegate(CekAnimAyunan1);
			urutAyunan1 = 110;
			nextUrutAyunan1 = 120;
			break;
		case 120:
			if(objShape[0].IsAnimating() == false)
			{
				MoPlaySfxLangkah[0] = true;
				CallPlaySfxLangkah();
				objShape[0].PlayAnim("keluar-ayun");
				urutAyunan1 = 140;
			}
			break;
		case 140:
			// Moves 1 unit per frame, so the speed depends on frame rate. For example, from about
			// x 185 it takes some 265 frames to reach 450.
			if(objShape[0].transform.position.x < 450)
			{
				objShape[0].transform.Translate(new Vector3(1,0,0));
			}
			else
			{
				MoPlaySfxLangkah[0] = false;
				CallPlaySfxLangkah();
				
				objShape[0].Hide(true);
				objShape[0].StopAnim();
				urutAyunan1 = 0;
			}
				
			break;
		}
		
		// Swing 2 follows the same steps as swing 1 with its own positions and slot 1. It also
		// shares audioSfxAyunan and sets footstep flag 1 again at step 40.
		switch(urutAyunan2)
		{
		case 20:
			jnsShapeAyunan2 = Random.Range(1,maxRangeRandom);
			string name = getStringShape(jnsShapeAyunan2)+"-ayun_2";

			objShape[1] = GameObject.Find(name).GetComponent<PackedSprite>();
			
			objShape[1].transform.position = new Vector3(450,-105,889);
			objShape[1].Hide(false);
			
		
			animShape[1] = AnimatePosition.Do(objShape[1].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(350,-105,889),EZAnimation.linear,2,0,null,PindahUrutAyunan2);
	
			objShape[1].PlayAnim("masuk-ayun");
			MoPlaySfxLangkah[1] = true;
			CallPlaySfxLangkah();
			nextUrutAyunan2 = 40;
			urutAyunan2 = 30;
			break;
		case 40:
			MoPlaySfxLangkah[1] = true;
			CallPlaySfxLangkah();
			

			animShape[1] = AnimatePosition.Do(objShape[1].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(310,-55,889),EZAnimation.linear,2,0,null,PindahUrutAyunan2);

			objShape[1].PlayAnim("serong-masuk-ayun");
			
			nextUrutAyunan2 = 60;
			urutAyunan2 = 50;
			break;
		case 60:
			MoPlaySfxLangkah[1] = false;
			CallPlaySfxLangkah();
			
			btMain[1].Hide(true);
			objShape[1].transform.position = new Vector3(280,27,889);
			
			objShape[1].PlayAnim("ayun0");
			if(audioSfxAyunan.isPlaying == false)
			{
				audioSfxAyunan.loop = true;
				audioSfxAyunan.Play();
			}
			objShape[1].SetAnimCompleteDelegate(CekAnimAyunan2);
			
			nextUrutAyunan2 = 80;
			urutAyunan2 = 70;
			break;
		case 80:
			
			if(audioSfxAyunan.isPlaying == false)
			{
				audioSfxAyunan.Play();
			}
			
			if(objShape[1].IsAnimating() == false)
			{
				audioSfxAyunan.Stop();
				
				btMain[1].Hide(false);
				MoPlaySfxLangkah[1] = true;
				CallPlaySfxLangkah();
				objShape[1].transform.position = new Vector3(310,-55,889);
				
				animShape[1] = AnimatePosition.Do(objShape[1].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(185,42,889),EZAnimation.linear,2,0,null,PindahUrutAyunan2);
				
				objShape[1].PlayAnim("serong-masuk-ayun");
				
				urutAyunan2 = 90;
				nextUrutAyunan2 = 100;
			}
			break;
		case 100:
			objShape[1].transform.Translate(0,0,2f);
			objShape[1].PlayAnim("turun-ayun");
			objShape[1].SetAnimCompleteDelegate(CekAnimAyunan2);
			nextUrutAyunan2 = 120;
			urutAyunan2 = 110;
			break;
		case 120:
			if(objShape[1].IsAnimating() == false)
			{
				MoPlaySfxLangkah[1] = true;
				CallPlaySfxLangkah();
				objShape[1].PlayAnim("keluar-ayun");
				urutAyunan2 = 140;
			}
			break;
		case 140:
			if(objShape[1].transform.position.x < 450)
			{
				objShape[1].transform.Translate(new Vector3(1,0,0));
			}
			else
			{
				MoPlaySfxLangkah[1] = false;
				CallPlaySfxLangkah();
				
				objShape[1].Hide(true);
				objShape[1].StopAnim();
				urutAyunan2 = 0;
			}
				
			break;
		}
		
		// Horse sequence, driven only by polling and one-unit moves. It walks in left from x 445
		// to 235, which is 210 frames, then jumps to (190,102) for "main-awal-kuda". It plays
		// "main-kuda" with a looping sound, plays "keluar-awal-kuda", jumps to (255,70) and walks
		// right back to 445. The button is hidden from step 80 until step 140.
		switch(urutKuda)
		{
		case 20:
			jnsShapeKuda = Random.Range(1,maxRangeRandom);
			string name = getStringShape(jnsShapeKuda)+"-kuda";

			
			objShape[2] = GameObject.Find(name).GetComponent<PackedSprite>();
			objShape[2].Hide(false);
			urutKuda = 40;
			break;
		case 40:
			objShape[2].transform.position = new Vector3(445,98,894);
			
			objShape[2].PlayAnim("masuk-kuda");
			MoPlaySfxLangkah[2] = true;
			CallPlaySfxLangkah();
			urutKuda = 60;
			break;
		case 60:
			if(objShape[2].transform.position.x > 235f)
			{
				objShape[2].transform.Translate(new Vector3(-1,0,0));
			}
			else
			{
				MoPlaySfxLangkah[2] = false;
				CallPlaySfxLangkah();
				objShape[2].transform.position = new Vector3(190,102,894);
				objShape[2].PlayAnim("main-awal-kuda");
				
				urutKuda = 80;
			}
			break;
		case 80:
			btMain[2].Hide(true);
			urutKuda = 100;
			break;
		case 100:
			if(objShape[2].IsAnimating() == false)
			{
				audioSfxKuda.loop = true;
				audioSfxKuda.Play();
				objShape[2].PlayAnim("main-kuda");
				urutKuda = 120;
			}
			break;
		case 120:
			if(objShape[2].IsAnimating() == false)
			{
				audioSfxKuda.Stop();
				objShape[2].transform.position = new Vector3(190,102,894);
				objShape[2].PlayAnim("keluar-awal-kuda");
				urutKuda = 140;
			}
			break;
		case 140:
			if(objShape[2].IsAnimating() == false)
			{
				btMain[2].Hide(false);
				objShape[2].transform.position = new Vector3(255,70,894);
				objShape[2].PlayAnim("keluar-kuda");
				MoPlaySfxLangkah[2] = true;
				CallPlaySfxLangkah();
				urutKuda = 160;
			}
			break;
		case 160:
			if(objShape[2].transform.position.x < 445)
			{
				objShape[2].transform.Translate(new Vector3(1f,0,0));
			}
			else
			{
				objShape[2].Hide(true);
				objShape[2].StopAnim();
				MoPlaySfxLangkah[2] = false;
				CallPlaySfxLangkah();
				urutKuda = 0;
			}
			break;
		}

		// Pipe sequence. Step 40 draws the side of entry: 0 enters from x -440 and goes to step 60
		// ("masuk-kanan-pipa"); 1 enters from 440 and goes to step 70 ("masuk-kiri-pipa"). A
		// second draw picks the stopping x, -35 or 90, and each move lasts 4 seconds.
		switch(urutPipa)
		{
		case 20:
			jnsShapePipa = Random.Range(1,maxRangeRandom);
			string name = getStringShape(jnsShapePipa)+"-pipa";

			objShape[3] = GameObject.Find(name).GetComponent<PackedSprite>();
			objShape[3].Hide(false);
			urutPipa = 40;
			break;
		case 40:
			int CekPosisi = Random.Range(0,2);
			int CekJenisGerak = Random.Range(0,2);
			
			MoPlaySfxLangkah[3] = true;
			CallPlaySfxLangkah();
			if(CekPosisi <= 0)
			{
				objShape[3].transform.position = new Vector3(-440,145,898);
				objShape[3].PlayAnim("kekanan-pipa");

				if(CekJenisGerak <= 0)
				{
					animShape[3] = AnimatePosition.Do(objShape[3].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-35,145,898),EZAnimation.linear,4,0,null,PindahUrutPipa);
				}
				else if(CekJenisGerak > 0)
				{
					animShape[3] = AnimatePosition.Do(objShape[3].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(90,145,898),EZAnimation.linear,4,0,null,PindahUrutPipa);
				}
				nextUrutPipa = 60;
				urutPipa = 50;
			}
			else if(CekPosisi > 0)
			{
				objShape[3].transform.position = new Vector3(440,145,898);
				objShape[3].PlayAnim("kekiri-pipa");
				
				if(CekJenisGerak <= 0)
				{
					animShape[3] = AnimatePosition.Do(objShape[3].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-35,145,898),EZAnimation.linear,4,0,null,PindahUrutPipa);
				}
				else if(CekJenisGerak > 0)
				{
					animShape[3] = AnimatePosition.Do(objShape[3].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(90,145,898),EZAnimation.linear,4,0,null,PindahUrutPipa);
				}
				nextUrutPipa = 70;
				urutPipa = 50;
			}
			break;
		case 60:
			MoPlaySfxLangkah[3] = false;
			CallPlaySfxLangkah();
			objShape[3].PlayAnim("masuk-kanan-pipa");
			urutPipa = 80;
			break;
		case 70:
			MoPlaySfxLangkah[3] = false;
			CallPlaySfxLangkah();
			objShape[3].PlayAnim("masuk-kiri-pipa");
			urutPipa = 80;
			break;
		case 80:
			if(objShape[3].IsAnimating() == false)
			{
				audioSfxLompat.Play();
				objShape[3].PlayAnim("belakang-lompat-pipa");
				urutPipa = 90;
			}
			break;
		case 90:
			if(objShape[3].IsAnimating() == false)
			{
				// The jumps set y to 195, 220 and 245 on the way up, then 220, 195 and 145 on the
				// way down. Each "lompat" step plays the jump sound and waits for the jump
				// animation to end.
				objShape[3].transform.position = new Vector3(objShape[3].transform.position.x,195,898);
				objShape[3].PlayAnim("selesai-belakang-lompat-pipa");
				urutPipa = 100;
			}
			break;
		case 100:
			audioSfxLompat.Play();
			objShape[3].PlayAnim("belakang-lompat-pipa");
			urutPipa = 110;
			break;
		case 110:
			if(objShape[3].IsAnimating() == false)
			{
				objShape[3].transform.position = new Vector3(objShape[3].transform.position.x,220,898);
				objShape[3].PlayAnim("selesai-belakang-lompat-pipa");
				urutPipa = 120;
			}
			break;
		case 120:
			audioSfxLompat.Play();
			objShape[3].PlayAnim("belakang-lompat-pipa");
			urutPipa = 130;
			break;
		case 130:
			if(objShape[3].IsAnimating() == false)
			{
				objShape[3].transform.position = new Vector3(objShape[3].transform.position.x,245,898);
				objShape[3].PlayAnim("selesai-depan-lompat-pipa");
				urutPipa = 140;
			}
			break;
		case 140:
			audioSfxLompat.Play();
			objShape[3].PlayAnim("depan-lompat-pipa");
			urutPipa = 150;
			break;
		case 150:
			if(objShape[3].IsAnimating() == false)
			{
				objShape[3].transform.position = new Vector3(objShape[3].transform.position.x,220,898);
				objShape[3].PlayAnim("selesai-depan-lompat-pipa");
				urutPipa = 160;
			}
			break;
		case 160:
			audioSfxLompat.Play();
			objShape[3].PlayAnim("depan-lompat-pipa");
			urutPipa = 170;
			break;
		case 170:
			if(objShape[3].IsAnimating() == false)
			{
				objShape[3].transform.position = new Vector3(objShape[3].transform.position.x,195,898);
				objShape[3].PlayAnim("selesai-depan-lompat-pipa");
				urutPipa = 180;
			}
			break;
		case 180:
			audioSfxLompat.Play();
			objShape[3].PlayAnim("depan-lompat-pipa");
			urutPipa = 190;
			break;
		case 190:
			if(objShape[3].IsAnimating() == false)
			{
				objShape[3].transform.position = new Vector3(objShape[3].transform.position.x,145,898);
				objShape[3].PlayAnim("selesai-depan-lompat-pipa");

				// Picks the exit at random: 0 plays "keluar-kanan-pipa" and walks to x 440, while
				// 1 plays "keluar-kiri-pipa" and walks to -440. Both moves stage step 250, which
				// hides the shape.
				int CekJenisGerak1 = Random.Range(0,2);
				if(CekJenisGerak1 <= 0)
				{
					urutPipa = 200;
				}
				else if(CekJenisGerak1 > 0)
				{
					urutPipa = 210;
				}
			}
			break;
		case 200:
			objShape[3].PlayAnim("keluar-kanan-pipa");
			urutPipa = 220;
			break;
		case 210:
			objShape[3].PlayAnim("keluar-kiri-pipa");
			urutPipa = 230;
			break;
		case 220:
			if(objShape[3].IsAnimating() == false)
			{
				MoPlaySfxLangkah[3] = true;
				CallPlaySfxLangkah();
				objShape[3].PlayAnim("kekanan-pipa");
				
				animShape[3] = AnimatePosition.Do(objShape[3].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(440,145,898),EZAnimation.linear,4,0,null,PindahUrutPipa);
				nextUrutPipa = 250;
				urutPipa = 240;
			}
			break;
		case 230:
			if(objShape[3].IsAnimating() == false)
			{
				MoPlaySfxLangkah[3] = true;
				CallPlaySfxLangkah();
				objShape[3].PlayAnim("kekiri-pipa");
				animShape[3] = AnimatePosition.Do(objShape[3].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-440,145,898),EZAnimation.linear,4,0,null,PindahUrutPipa);
				nextUrutPipa = 250;
				urutPipa = 240;
			}
			break;
		case 250:
			MoPlaySfxLangkah[3] = false;
			CallPlaySfxLangkah();
			objShape[3].StopAnim();
			objShape[3].Hide(true);
			urutPipa = 0;
			break;
		}

		// Seesaw sequence with two riders of the same shape: slot 4 stays on the seesaw and slot 5
		// walks in from x -445 to -107 and later back. Step 60 hides slot 5 while slot 4 plays the
		// continuation, 70 loops the seesaw sound, and from 80 slot 5 reappears to leave. Step 120
		// moves slot 4 to x -800 and hides both riders.
		switch(urutJungkat)
		{
		case 20:
			jnsShapeJungkat = Random.Range(1,maxRangeRandom);
			string name = getStringShape(jnsShapeJungkat)+"-jungkat_1";

			objShape[4] = GameObject.Find(name).GetComponent<PackedSprite>();
			objShape[4].Hide(false);
			name = getStringShape(jnsShapeJungkat)+"-jungkat_2";

			objShape[5] = GameObject.Find(name).GetComponent<PackedSprite>();
			objShape[5].Hide(false);
			urutJungkat = 30;
			break;
		case 30:
			objShape[4].transform.position = new Vector3(-223,-81,889);
			objShape[5].transform.position = new Vector3(-445,-90,888);
			
			objShape[4].PlayAnim("masuk-awal-jungkat");
			urutJungkat = 40;
			break;
		case 40:
			if(objShape[4].IsAnimating() == false)
			{
				btMain[4].Hide(true);
				MoPlaySfxLangkah[4] = true;
				CallPlaySfxLangkah();
				objShape[5].PlayAnim("masuk-kedua-jungkat");
				
				// PindahUrutJungkat ends the waits at steps 50 and 100 by copying the staged 60 or
				// 110.
				animShape[5] = AnimatePosition.Do(objShape[5].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-107,-90,888),EZAnimation.linear,4,0,null,PindahUrutJungkat);
				
				nextUrutJungkat = 60;
				urutJungkat = 50;
			}
			break;
		case 60:
			MoPlaySfxLangkah[4] = false;
			CallPlaySfxLangkah();
			objShape[4].PlayAnim("lanjut-masuk-kedua-jungkat");
			objShape[5].Hide(true);
			urutJungkat = 70;
			break;
		case 70:
			if(objShape[4].IsAnimating() == false)
			{
				audioSfxJungkat.loop = true;
				audioSfxJungkat.Play();
				objShape[4].PlayAnim("main-jungkat");
				urutJungkat = 80;
			}
			break;
		case 80:
			if(objShape[4].IsAnimating() == false)
			{
				audioSfxJungkat.Stop();
				objShape[4].PlayAnim("tunggu-kedua-keluar-jungkat");
				objShape[5].Hide(false);
				objShape[5].PlayAnim("kedua-keluar-jungkat");
				urutJungkat = 90;
			}
			break;
		case 90:
			if(objShape[5].IsAnimating() == false)
			{
				MoPlaySfxLangkah[4] = true;
				CallPlaySfxLangkah();
				objShape[5].PlayAnim("kedua-jalan-keluar-jungkat");
				
				animShape[5] = AnimatePosition.Do(objShape[5].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-445,-90,888),EZAnimation.linear,4,0,null,PindahUrutJungkat);
				
				nextUrutJungkat = 110;
				urutJungkat = 100;
			}
			break;
		case 110:
			objShape[5].StopAnim();
			MoPlaySfxLangkah[4] = false;
			CallPlaySfxLangkah();
			objShape[4].PlayAnim("pertama-keluar-jungkat");
			urutJungkat = 120;
			break;
		case 120:
			if(objShape[4].IsAnimating() == false)
			{
				MoPlaySfxLangkah[4] = false;
				CallPlaySfxLangkah();
				btMain[4].Hide(false);
				objShape[4].transform.position = new Vector3(-800,-90,888);
				objShape[4].StopAnim();
				objShape[4].Hide(true);
				objShape[5].Hide(true);
				urutJungkat = 0;
			}
			break;
		}

		switch(urutPasir)
		{
		case 20:
			jnsShapePasir = Random.Range(1,maxRangeRandom);
			string name = getStringShape(jnsShapePasir)+"-pasir";

			objShape[6] = GameObject.Find(name).GetComponent<PackedSprite>();
			objShape[6].Hide(false);
			
			urutPasir = 40;
			break;
		case 40:
			// Only shape 1 walks in (x -440 to -315) and passes through steps 60 and 70. Shapes 2
			// to 5 play "masuk-pasir" in place at their own spots, and the sprite-complete
			// callback takes them straight from 75 to 80. Shape 3 also plays sand clip 0 as it
			// enters.
			switch(jnsShapePasir)
			{

			case 1:
				objShape[6].transform.position = new Vector3(-440,-230,884);
				objShape[6].PlayAnim("masuk-pasir");
				
				animShape[6] = AnimatePosition.Do(objShape[6].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-315,-230,884),EZAnimation.linear,4,0,null,PindahUrutPasir);
				
				nextUrutPasir = 60;
				urutPasir = 50;
				break;
			case 2:
				objShape[6].transform.position = new Vector3(-210,-230,884);
				objShape[6].PlayAnim("masuk-pasir");
				objShape[6].SetAnimCompleteDelegate(CekAnimPasir);
				
				nextUrutPasir = 80;
				urutPasir = 75;
				break;
			case 3:
				audioSfxPasir.audio.clip = sfxPasirClip[0];
				audioSfxPasir.Play();
				objShape[6].transform.position = new Vector3(-255,-200,884);
				objShape[6].PlayAnim("masuk-pasir");
				objShape[6].SetAnimCompleteDelegate(CekAnimPasir);
				
				nextUrutPasir = 80;
				urutPasir = 75;
				break;
			case 4:
				objShape[6].transform.position = new Vector3(-80,-210,884);
				objShape[6].PlayAnim("masuk-pasir");
				objShape[6].SetAnimCompleteDelegate(CekAnimPasir);
				
				nextUrutPasir = 80;
				urutPasir = 75;
				break;
			case 5:
				objShape[6].transform.position = new Vector3(-280,-190,884);
				objShape[6].PlayAnim("masuk-pasir");
				objShape[6].SetAnimCompleteDelegate(CekAnimPasir);
				
				nextUrutPasir = 80;
				urutPasir = 75;
				break;
			}
			break;
		case 60:
				// Shape 1's sand play uses clip 1 and then waits for "main-pasir" to end.
				audioSfxPasir.audio.clip = sfxPasirClip[1];
				audioSfxPasir.Play();
			objShape[6].PlayAnim("main-pasir");
			urutPasir = 70;
			break;
		case 70:
			if(objShape[6].IsAnimating() == false)
			{
				objShape[6].PlayAnim("awal-keluar-pasir");
				urutPasir = 80;
			}
			break;
		case 80:
			if(objShape[6].IsAnimating() == false)
			{
				// Shapes 1, 2, 4 and 5 walk off left with footsteps and their move stages step
				// 100. Shape 3 exits in place: its callback takes 75 to 95, and step 95 waits for
				// the animation before hiding.
				switch(jnsShapePasir)
				{
				case 1:
					MoPlaySfxLangkah[5] = true;
					CallPlaySfxLangkah();
					objShape[6].PlayAnim("keluar-pasir");
					
					animShape[6] = AnimatePosition.Do(objShape[6].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-440,-230,884),EZAnimation.linear,4,0,null,PindahUrutPasir);
					
					nextUrutPasir = 100;
					urutPasir = 90;
					break;
				case 2:
					MoPlaySfxLangkah[5] = true;
					CallPlaySfxLangkah();
					objShape[6].transform.position = new Vector3(-50,-230,884);
					objShape[6].PlayAnim("keluar-pasir");
					
					animShape[6] = AnimatePosition.Do(objShape[6].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-440,-230,884),EZAnimation.linear,4,0,null,PindahUrutPasir);
					
					nextUrutPasir = 100;
					urutPasir = 90;
					break;
				case 3:
					objShape[6].PlayAnim("keluar-pasir");
					objShape[6].SetAnimCompleteDelegate(CekAnimPasir);
					
					nextUrutPasir = 95;
					urutPasir = 75;
					break;
				case 4:
					MoPlaySfxLangkah[5] = true;
					CallPlaySfxLangkah();
					objShape[6].transform.position = new Vector3(-80,-210,884);
					objShape[6].PlayAnim("keluar-pasir");
					
					animShape[6] = AnimatePosition.Do(objShape[6].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-450,-210,884),EZAnimation.linear,4,0,null,PindahUrutPasir);
					
					nextUrutPasir = 100;
					urutPasir = 90;
					break;
				case 5:
					MoPlaySfxLangkah[5] = true;
					CallPlaySfxLangkah();
					objShape[6].transform.position = new Vector3(-290,-195,884);
					objShape[6].PlayAnim("keluar-pasir");
					
					animShape[6] = AnimatePosition.Do(objShape[6].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(-420,-195,884),EZAnimation.linear,4,0,null,PindahUrutPasir);
					
					nextUrutPasir = 100;
					urutPasir = 90;
					break;
				}
				
			}
			break;
		case 95:
			if(objShape[6].IsAnimating() == false)
			{
				urutPasir = 100;
			}
			break;
		case 100:	
			MoPlaySfxLangkah[5] = false;
			CallPlaySfxLangkah();
			objShape[6].Hide(true);
			objShape[6].StopAnim();
			urutPasir = 0;
			break;
		}

		switch(urutLingkar)
		{
		case 20:
			jnsShapeLingkar = Random.Range(1,maxRangeRandom);
			string name = getStringShape(jnsShapeLingkar)+"-lingkar";

			objShape[7] = GameObject.Find(name).GetComponent<PackedSprite>();
			objShape[7].Hide(false);
			urutLingkar = 40;
			break;
		case 40:
			// Shapes 1, 4 and 5 walk in (shape 1 diagonally from (40,-350)) and their move stages
			// step 60. Shape 2 plays its entry in place, and the callback moves it from 65 to 60.
			// Shape 3 plays clip 3 with its entry, and its callback moves 80 to 85, so it never
			// reaches 60 or 70.
			switch(jnsShapeLingkar)
			{
			case 1:
	
				objShape[7].transform.position = new Vector3(40,-350,884);
				objShape[7].PlayAnim("masuk-lingkar");
				
				MoPlaySfxLangkah[6] = true;
				CallPlaySfxLangkah();
				animShape[7] = AnimatePosition.Do(objShape[7].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(132,-222,884),EZAnimation.linear,4,0,null,PindahUrutLingkar);
				
				nextUrutLingkar = 60;
				urutLingkar = 50;
				break;
			case 2:
				objShape[7].transform.position = new Vector3(355,-200,884);
				objShape[7].PlayAnim("masuk-lingkar");
				
				objShape[7].SetAnimCompleteDelegate(CekAnimLingkar);
				nextUrutLingkar = 60;
				urutLingkar = 65;
				break;
			case 3:
				audioSfxLingkar.audio.clip = sfxLingkarClip[3];
				audioSfxLingkar.Play();
				
				objShape[7].transform.position = new Vector3(308,-150,884);
				objShape[7].PlayAnim("masuk-lingkar");
				
				objShape[7].SetAnimCompleteDelegate(CekAnimLingkar);
				nextUrutLingkar = 85;
				urutLingkar = 80;
				break;
			case 4:
	
				objShape[7].transform.position = new Vector3(400,-245,884);
				objShape[7].PlayAnim("masuk-lingkar");
				MoPlaySfxLangkah[6] = true;
				CallPlaySfxLangkah();
				animShape[7] = AnimatePosition.Do(objShape[7].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(235,-245,884),EZAnimation.linear,4,0,null,PindahUrutLingkar);
				nextUrutLingkar = 60;
				urutLingkar = 50;
				break;
			case 5:
	
				objShape[7].transform.position = new Vector3(400,-245,884);
				objShape[7].PlayAnim("masuk-lingkar");
				
				MoPlaySfxLangkah[6] = true;
				CallPlaySfxLangkah();
				animShape[7] = AnimatePosition.Do(objShape[7].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(235,-245,884),EZAnimation.linear,4,0,null,PindahUrutLingkar);
				
				nextUrutLingkar = 60;
				urutLingkar = 50;
				break;
			}
			break;
		case 60:
			MoPlaySfxLangkah[6] = false;
			CallPlaySfxLangkah();
			// The ring clip depends on the shape: 1 uses clip 0, 2 uses clip 1, and 4 and 5 use
			// clip 2. Shape 2 also waits here until its entry animation has stopped.
			switch(jnsShapeLingkar)
			{
			case 1:
				audioSfxLingkar.audio.clip = sfxLingkarClip[0];
				audioSfxLingkar.Play();
				objShape[7].PlayAnim("main-lingkar");
				urutLingkar = 70;
				break;
			case 2:	
				if(objShape[7].IsAnimating() == false)
				{
					audioSfxLingkar.audio.clip = sfxLingkarClip[1];
					audioSfxLingkar.Play();
					objShape[7].PlayAnim("main-lingkar");
					urutLingkar = 70;
				}
				break;
			case 4:
				audioSfxLingkar.audio.clip = sfxLingkarClip[2];
				audioSfxLingkar.Play();
				objShape[7].PlayAnim("main-lingkar");
				urutLingkar = 70;
				break;
			case 5:
				audioSfxLingkar.audio.clip = sfxLingkarClip[2];
				audioSfxLingkar.Play();
				objShape[7].PlayAnim("main-lingkar");
				urutLingkar = 70;
				break;
			}
			break;
		case 70:
			if(objShape[7].IsAnimating() == false)
			{
				MoPlaySfxLangkah[6] = true;
				CallPlaySfxLangkah();
				// The shape walks off right from a spot that depends on its type. The move stages
				// step 90, and the ring sound stops as the exit starts.
				switch(jnsShapeLingkar)
				{
				case 1:
	
					objShape[7].transform.position = new Vector3(165,-240,884);
					objShape[7].PlayAnim("keluar-lingkar");
					
					animShape[7] = AnimatePosition.Do(objShape[7].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(450,-240,884),EZAnimation.linear,4,0,null,PindahUrutLingkar);
					break;
				case 2:	
					objShape[7].transform.position = new Vector3(370,-215,884);
					objShape[7].PlayAnim("keluar-lingkar");
					
					animShape[7] = AnimatePosition.Do(objShape[7].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(450,-215,884),EZAnimation.linear,4,0,null,PindahUrutLingkar);
					break;
				case 4:
	
					objShape[7].transform.position = new Vector3(235,-245,884);
					objShape[7].PlayAnim("keluar-lingkar");
					
					animShape[7] = AnimatePosition.Do(objShape[7].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(400,-245,884),EZAnimation.linear,4,0,null,PindahUrutLingkar);
					break;
				case 5:
	
					objShape[7].transform.position = new Vector3(235,-245,884);
					objShape[7].PlayAnim("keluar-lingkar");
					
					animShape[7] = AnimatePosition.Do(objShape[7].gameObject,EZAnimation.ANIM_MODE.On,new Vector3(400,-245,884),EZAnimation.linear,4,0,null,PindahUrutLingkar);
					break;
				}
				
				audioSfxLingkar.Stop();
				
				nextUrutLingkar = 90;
				urutLingkar = 80;
			}
			break;
		// Shape 3's path: when the animation stops, the ring sound stops and the shape is hidden
		// at step 90.
		case 85:
			if(objShape[7].IsAnimating() == false)
			{
				audioSfxLingkar.Stop();
				urutLingkar = 90;
			}break;
		case 90:
			MoPlaySfxLangkah[6] = false;
			CallPlaySfxLangkah();
			objShape[7].Hide(true);
			objShape[7].StopAnim();
			urutLingkar = 0;
			break;
		}
		

		// Slide sequence. CekAnimLuncur adds 10 to the counter when an animation completes, so the
		// waits at 50 and 70 become 60 and 80. Step 100 walks the shape left one unit per frame
		// from x 38 to -370, which is 408 frames, then hides it.
		switch(urutLuncur)
		{
		case 20:
			jnsShapeLuncur = Random.Range(1,maxRangeRandom);
			string name = getStringShape(jnsShapeLuncur)+"-luncur";

			objShape[8] = GameObject.Find(name).GetComponent<PackedSprite>();
			objShape[8].Hide(false);
			urutLuncur = 40;
			break;
		case 40:
			objShape[8].transform.position = new Vector3(-315,115,894);
			objShape[8].PlayAnim("masuk-luncur");
			objShape[8].SetAnimCompleteDelegate(CekAnimLuncur);
			urutLuncur = 50;
			break;
		case 60:
			if(objShape[8].IsAnimating() == false)
			{	
				
				objShape[8].transform.position = new Vector3(-95,80,894);
				
				audioSfxLuncur.Play();
				objShape[8].PlayAnim("main-luncur");
				
				objShape[8].SetAnimCompleteDelegate(CekAnimLuncur);
				urutLuncur = 70;
			}
			break;
		case 80:
			if(objShape[8].IsAnimating() == false)
			{
				MoPlaySfxLangkah[7] = true;
				CallPlaySfxLangkah();
				objShape[8].transform.position = new Vector3(38,-12,894);
				objShape[8].PlayAnim("keluar-luncur");
				urutLuncur = 100;
			}	
			break;
		case 100:
			if(objShape[8].transform.position.x > -370f)
			{
				objShape[8].transform.Translate(new Vector3(-1,0,0));
			}
			else
			{
				MoPlaySfxLangkah[7] = false;
				CallPlaySfxLangkah();
				objShape[8].Hide(true);
				objShape[8].StopAnim();
				urutLuncur = 0;
			}	
			break;
		}
		
		// Any left-button press cuts the current spoken comment short, including the instructions
		// (which unblocks input) and the farewell (which lets the exit step proceed at once).
		adaButtonDown = Input.GetMouseButtonDown(0);
		if(adaButtonDown == true)
		{
			if(audioSourceKomentar.isPlaying == true)
			{
				audioSourceKomentar.Stop();
			}	
		}
	}
	//-------------------------------Animation Delegate-------------------------
	void PindahUrutAyunan1(EZAnimation anim)
	{
		// Each Pindah callback runs when an AnimatePosition move finishes and copies the staged
		// next step into its counter, unless the scene is exiting.
		if(keluarDariGame == false)
		{
			urutAyunan1 = nextUrutAyunan1;
		}
	}
	
	/// <summary>
	/// Sprite-complete counterpart of PindahUrutAyunan1. It clears itself after use so that later
	/// animations on the same sprite, such as "keluar-ayun", cannot move the counter again.
	/// </summary>
	void CekAnimAyunan1(SpriteBase anim)
	{
		if(keluarDariGame == false)
		{
			urutAyunan1 = nextUrutAyunan1;
			objShape[0].SetAnimCompleteDelegate(null);
		}
	}
	void PindahUrutAyunan2(EZAnimation anim)
	{
		if(keluarDariGame == false)
		{
			urutAyunan2 = nextUrutAyunan2;
		}
	}
	
	void CekAnimAyunan2(SpriteBase anim)
	{
		if(keluarDariGame == false)
		{
			urutAyunan2 = nextUrutAyunan2;
			objShape[1].SetAnimCompleteDelegate(null);
		}
	}
	
	/// <summary>
	/// Ends the pipe waits at steps 50 and 240 with the staged 60, 70 or 250.
	/// </summary>
	void PindahUrutPipa(EZAnimation anim)
	{
		if(keluarDariGame == false)
		{
			urutPipa = nextUrutPipa;
		}
	}

	void PindahUrutPasir(EZAnimation anim)
	{
		if(keluarDariGame == false)
		{
			urutPasir = nextUrutPasir;
		}
	}
	
	/// <summary>
	/// Ends sand step 75 with the staged 80 or 95, then unregisters itself.
	/// </summary>
	void CekAnimPasir(SpriteBase anim)
	{
		if(keluarDariGame == false)
		{
			urutPasir = nextUrutPasir;
			objShape[6].SetAnimCompleteDelegate(null);
		}
	}
	
	void PindahUrutLingkar(EZAnimation anim)
	{
		if(keluarDariGame == false)
		{
			urutLingkar = nextUrutLingkar;
		}
	}
	
	/// <summary>
	/// Ends ring steps 65 and 80 with the staged 60 or 85, then unregisters itself.
	/// </summary>
	void CekAnimLingkar(SpriteBase anim)
	{
		if(keluarDariGame == false)
		{
			urutLingkar = nextUrutLingkar;
			objShape[7].SetAnimCompleteDelegate(null);
		}
	}
	void PindahUrutJungkat(EZAnimation anim)
	{
		if(keluarDariGame == false)
		{
			urutJungkat = nextUrutJungkat;
		}
	}
	
	/// <summary>
	/// Advances by a fixed 10 instead of a staged step: 50 becomes 60 after "masuk-luncur", and 70
	/// becomes 80 after "main-luncur". The delegate is cleared each time, and step 60 sets it
	/// again.
	/// </summary>
	void CekAnimLuncur(SpriteBase anim)
	{
		if(keluarDariGame == false)
		{
			urutLuncur = urutLuncur + 10;
			objShape[8].SetAnimCompleteDelegate(null);
		}
	}
	//-------------------------Fungsi-------------------------
	
	string getStringShape(int jnsShape)
	{
		// Maps shape 1..5 to a sprite name prefix, and any other value falls back to "Ketupat".
		// Callers append an equipment suffix such as "-kuda", so the scene needs an object for
		// every prefix and suffix pair drawn.
		string tempReturn = "Ketupat";
		switch(jnsShape)
		{
		case 1:
			tempReturn = "Ketupat";
			break;
		case 2:
			tempReturn = "Kubus";
			break;
		case 3:
			tempReturn = "Bulat";
			break;
		case 4:
			tempReturn = "Balok";
			break;
		case 5:
			tempReturn = "Segitiga";
			break;
		}
		return tempReturn;
	}
	
	void CallPlaySfxLangkah()
	{
		// Keeps one looping footstep sound playing while any flag is set, and stops it only when
		// all are clear. For example, with flags 0 and 2 set, clearing flag 0 leaves the sound on
		// until flag 2 is cleared too.
		bool adaSfxLangkah = false;
		for(int i=0; i<(maxSfx); i++)
		{
			if(MoPlaySfxLangkah[i] == true)
			{
				adaSfxLangkah = true;
				if(audioSfxLangkah.isPlaying == false)
				{
					audioSfxLangkah.loop = true;
					audioSfxLangkah.Play();
				}
				break;
			}
		}
		if(adaSfxLangkah == false)
		{
			for(int i=0; i<(maxSfx); i++)
			{
				MoPlaySfxLangkah[i] = false;
			}
			audioSfxLangkah.Stop();
		}
	}
	
	public void PlayComment(string tipeKomen,float delay)
	{


		// Only "cara-main", "geometri", "no-respon" and "out" select a clip. Random.Range excludes
		// its upper bound, so "geometri" gives 1 or 2, "no-respon" 3 or 4 and "out" 5 or 6.
		int urutSuara = -1;
		if(tipeKomen == "semangat" && audioSourceKomentar.isPlaying == true)
		{
			
		}
		else
		{
			switch(tipeKomen)
			{
			case "cara-main":
				urutSuara = 0;
				break;
			case "geometri":
			{
				urutSuara = Random.Range(1,3);
			}break;
			case "no-respon":
			{
				urutSuara = Random.Range(3,5);
			}
				
				break;
			case "out":
				urutSuara = Random.Range(5,7);
				break;
			}
			
			// If the language is neither "indo" nor "eng", the clip is left unchanged and whatever
			// clip was loaded last plays again.
			if(GameLang == "indo")
			{
				audioSourceKomentar.audio.clip = commentListIndo[urutSuara];
			}
			else if(GameLang == "eng")
			{
				audioSourceKomentar.audio.clip = commentListEng[urutSuara];	
			}
			// This overload of AudioSource.Play takes its delay in samples, not seconds. Every
			// call here passes 0, so playback starts at once.
			audioSourceKomentar.Play((ulong)delay);	
		}
		
	}

	IEnumerator CallIdle(bool pass)
	{
		// Waits Time.timeScale seconds, which is 1 second at normal speed. If the game is paused
		// (time scale 0), the chain is not renewed.
		yield return new WaitForSeconds(Time.timeScale);
		if(MainUrut < 200 && Time.timeScale != 0)
		{
			countIdlePoint++;
			
			if(audioSourceKomentar.isPlaying == true)
			{
				countIdlePoint = 0;
			}
			
			// With no clicks and no comment playing, the count passes 10 on the eleventh tick,
			// about 11 seconds, and a no-response prompt plays.
			if(countIdlePoint > 10)
			{
				
				countIdlePoint = 0;
				PlayComment("no-respon",0);
			}	
			
			// Restarts itself by name, so StopCoroutine("CallIdle") in Update can end the chain.
			StartCoroutine("CallIdle",true);
		}
	}
	
	//UIController
	//EXTRA
	private void klikUI(IUIObject obj)
	{
		// Back-button handler: it only raises the flag and shows the overlay, and Update's urutUI
		// step 0 does the stopping on the next frame.
		classUI.isCallUIBack = true;
		UIKotakTransparan.Hide (false);
	}
}
