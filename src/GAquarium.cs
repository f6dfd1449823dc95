/*
 * Runs an interactive aquarium scene in Unity. Fifteen fish sprites (myItem[8] to myItem[22]) swim
 * in five relay chains, and only one fish in each chain moves at a time. Eight fixed items
 * (myItem[0] to myItem[7]) play one-shot animations with sound when tapped, and two background
 * sprites move back and forth without end. Each fish leg is an AnimatePosition tween whose
 * completion callback (lagiIkanN) flips that fish's arah and starts the next fish in its chain.
 * Tapping a fish freezes its tween, plays a reaction and resumes it through Update's urut states
 * and the lariKecil or joget callbacks, with isPlaying and idxPlaying acting as a shared
 * one-reaction-at-a-time lock.
 */
using UnityEngine;

/// <summary>
/// The inspector must supply myItem with 23 buttons, each with a PackedSprite child. sfx_list needs
/// at least 18 clips and each komentar list at least 7, because the highest indices used are 22, 17
/// and 6.
/// </summary>
public class GAquarium : MonoBehaviour {
	
	/// <summary>
	/// State of the back-button flow, read by Update's first switch. 0 waits for
	/// classUI.isCallUIBack, 5 waits for the exit comment to finish, and -5 is the idle state once
	/// the scene load has been requested.
	/// </summary>
	private int urutUI = 0;
	public UIButton UIBawah;
	public UIButton UIKotakTransparan;
	/// <summary>
	/// Local UI helper. Its isCallUIBack flag is the handshake between klikUI and Update, and its
	/// gameLanguage selects which comment clip list PlayComment uses.
	/// </summary>
	private UI classUI = new UI();
	public UIButton[] userInterface = new UIButton[5];
	string gameLang;
	public BGM bgm_GAquarium;
	public AudioSource sfx_GAquarium;
	public AudioClip[] sfx_list;
	public AudioSource komentar_GAquarium;
	public AudioClip[] komentar_listIndo;
	public AudioClip[] komentar_listEng;
	float volumeBGMWhenCommenting = 0.5f;
	/// <summary>
	/// Main tap state. 0 registers the click handlers and 10 and 15 only step forward. 20 is idle
	/// and releases the lock when the last tapped item stops animating. 21 waits for a tapped
	/// fish's reaction, and 22 waits for a tween callback; it has no case, so nothing runs. 25 and
	/// 26 run item 1's two-step reaction, and -5 parks the machine during exit.
	/// </summary>
	int urut = 0;
	string komenSekarang = string.Empty;
	string sdhBerhasil = "belum";
	/// <summary>
	/// Set to 1, 2 or 3 by joget1, joget2 or joget3 when a fish's 400-unit move ends. Update then
	/// waits for that fish's "anim3" to stop, calls the matching joget*_2 and resets this to 0.
	/// </summary>
	int urutHipHop = 0;
	/// <summary>
	/// Indices 0 to 7 are fixed tappable items and indices 8 to 22 are the fish. Fish N is myItem[N
	/// + 7], so fish 1 is myItem[8] and fish 15 is myItem[22], matching the numbered Ikan, endKan,
	/// kp and temp fields below.
	/// </summary>
	public UIButton[] myItem = new UIButton[23];
	/// <summary>
	/// Kept hidden until item 1's reaction reveals it in urut state 25; state 26 releases the lock
	/// once its animation ends.
	/// </summary>
	public PackedSprite myUdang = new PackedSprite();
	/// <summary>
	/// Overlays that mataKu1 and mataKu2 reveal on timers; klikItem6 and klikItem7 hide them again.
	/// </summary>
	public PackedSprite myMata1 = new PackedSprite();
	public PackedSprite myMata2 = new PackedSprite();
	/// <summary>
	/// Background sprites moved endlessly by lagiAnim1 and lagiAnim2.
	/// </summary>
	public PackedSprite myArus1 = new PackedSprite();
	public PackedSprite myArus2 = new PackedSprite();
	
	/// <summary>
	/// Index into myItem of the item whose reaction is running. Update's urut states 20, 21 and 25
	/// poll the PackedSprite child of that item.
	/// </summary>
	int idxPlaying = 0;
	/// <summary>
	/// Lock set by every klikItem handler and tested by all of them, so further taps are ignored
	/// until the running reaction releases it. It is released in urut 20 or 26, in case 21's direct
	/// resumes, in lariKecil* and in joget*_2.
	/// </summary>
	bool isPlaying = false;
	
	//arus
	float saveXArus1;
	/// <summary>
	/// Current tween target and heading of each background sprite. The heading string toggles
	/// between "kanan" and "kiri" on every completed leg and chooses a target x of +680 or -680.
	/// </summary>
	float saveYArus1;
	float saveXArus2;
	float saveYArus2;
	string arahArus1;
	string arahArus2;
	
	//ikan
	int ikanJalan;
	string statusIkan1;
	string statusIkan2;
	string statusIkan3;
	string statusIkan4;
	string statusIkan5;
	string statusIkan6;
	string statusIkan7;
	string statusIkan8;
	string statusIkan9;
	string statusIkan10;
	string statusIkan11;
	string statusIkan12;
	string statusIkan13;
	string statusIkan14;
	string statusIkan15;
	/// <summary>
	/// Target of each fish's current leg. x is ±750 for fish 1, 2, 6, 7, 11 and 12, and -500 or 530
	/// for the rest. y is one of three lanes: 150, 15 or -200. The resume code after a tap sends
	/// the fish back to these stored values.
	/// </summary>
	float saveXIkan1;
	float saveYIkan1;
	float saveXIkan2;
	float saveYIkan2;
	float saveXIkan3;
	float saveYIkan3;
	float saveXIkan4;
	float saveYIkan4;
	float saveXIkan5;
	float saveYIkan5;
	float saveXIkan6;
	float saveYIkan6;
	float saveXIkan7;
	float saveYIkan7;
	float saveXIkan8;
	float saveYIkan8;
	float saveXIkan9;
	float saveYIkan9;
	float saveXIkan10;
	float saveYIkan10;
	float saveXIkan11;
	float saveYIkan11;
	float saveXIkan12;
	float saveYIkan12;
	float saveXIkan13;
	float saveYIkan13;
	float saveXIkan14;
	float saveYIkan14;
	float saveXIkan15;
	float saveYIkan15;
	/// <summary>
	/// Each fish's heading string. A leg toward negative x goes with "kiri" and a leg toward
	/// positive x with "kanan". The heading flips only when that fish's own leg completes while it
	/// is not paused.
	/// </summary>
	string arahIkan1;
	string arahIkan2;
	string arahIkan3;
	string arahIkan4;
	string arahIkan5;
	string arahIkan6;
	string arahIkan7;
	string arahIkan8;
	string arahIkan9;
	string arahIkan10;
	string arahIkan11;
	string arahIkan12;
	string arahIkan13;
	string arahIkan14;
	string arahIkan15;
	/// <summary>
	/// True while fish N is paused by a tap. Its lagiIkanN callback then does nothing, so the chain
	/// does not relay from a frozen tween. Case 21 sets it back to false before resuming.
	/// </summary>
	bool endKan1 = false;
	bool endKan2 = false;
	bool endKan3 = false;
	bool endKan4 = false;
	bool endKan5 = false;
	bool endKan6 = false;
	bool endKan7 = false;
	bool endKan8 = false;
	bool endKan9 = false;
	bool endKan10 = false;
	bool endKan11 = false;
	bool endKan12 = false;
	bool endKan13 = false;
	bool endKan14 = false;
	bool endKan15 = false;
	/// <summary>
	/// Handle to each fish's current position tween, replaced whenever a leg, dash or resume
	/// starts. Fish 6 to 15 have no tween until their chain first launches them, which is why
	/// klikItem13 to klikItem22 test for null.
	/// </summary>
	protected AnimatePosition kp1,kp2,kp3,kp4,kp5,kp6,kp7,kp8,kp9,kp10,kp11,kp12
	,kp13,kp14,kp15;
	/// <summary>
	/// Button of the fish that was tapped, captured from the event sender in klikItem8 to
	/// klikItem22. The resume code reads it later, after the tap handler has returned.
	/// </summary>
	protected UIButton temp1,temp2,temp3,temp4,temp5,temp6,temp7,temp8,temp9,temp10,temp11,temp12,temp13,temp14,temp15;
	/// <summary>
	/// Resume duration in seconds. It is either panjang / 50 or, near an edge in lariKecil*, (750 -
	/// |x|) / 50. It is shared scratch that every resume overwrites.
	/// </summary>
	float dur;
	/// <summary>
	/// Length estimate from which dur is derived; the branch rules are described in Update's case
	/// 21.
	/// </summary>
	float panjang;
	
	// Use this for initialization
	void Start () {
		// Resets the back-button state and hides the overlay and the five buttons before anything
		// can be tapped.
		urutUI = 0;
		UIKotakTransparan.Hide(true);
		
		for (int i=0; i<5; i++) {
			userInterface[i].Hide(true);
		}
		
		// Update's urutUI case 0 starts leaving the scene as soon as this flag is true, so it must
		// begin false.
		classUI.isCallUIBack = false;

		// klikUI raises that flag when the bottom button is tapped.
		UIBawah.SetValueChangedDelegate(klikUI);
		
		// Read once here; PlayComment only plays audio when this is "Indo" or "Eng".
		gameLang = classUI.gameLanguage;
		
		// Intro comment (clip 0). OnGUI stops it on the first mouse event if it is still playing.
		PlayComment("penjelasan", 0);
		urut = 0;
		urutHipHop = 0;
		idxPlaying = 0;
		isPlaying = false;
		
		// myUdang and item 4's sprite stay hidden until their tap reactions reveal them.
		myUdang.Hide(true);
		((PackedSprite)myItem[4].GetComponentInChildren(typeof(PackedSprite))).Hide(true);
		myMata1.Hide(true);
		myMata2.Hide(true);
		// The two overlays first appear after 20 and 34 seconds and then repeat at those
		// intervals.
		InvokeRepeating("mataKu1", 20, 20);
		InvokeRepeating("mataKu2", 34, 34);
		
		// First leg of each background sprite, taking 15 and 20 seconds. From then on lagiAnim1
		// and lagiAnim2 restart them forever.
		saveXArus1 = 680;
		saveYArus1 = 175;
		saveXArus2 = -680;
		saveYArus2 = -175;
		arahArus1 = "kanan";
		arahArus2 = "kiri";
		AnimatePosition.Do(myArus1.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXArus1, saveYArus1,650), EZAnimation.linear,15,0,null, lagiAnim1);
		AnimatePosition.Do(myArus2.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXArus2, saveYArus2,650), EZAnimation.linear,20,0,null, lagiAnim2);
		
		
		statusIkan1 = "berhenti";
		statusIkan2 = "berhenti";
		statusIkan3 = "berhenti";
		statusIkan4 = "berhenti";
		statusIkan5 = "berhenti";
		statusIkan6 = "berhenti";
		statusIkan7 = "berhenti";
		statusIkan8 = "berhenti";
		statusIkan9 = "berhenti";
		statusIkan10 = "berhenti";
		statusIkan11 = "berhenti";
		statusIkan12 = "berhenti";
		statusIkan13 = "berhenti";
		statusIkan14 = "berhenti";
		statusIkan15 = "berhenti";
		
		// Initial headings must agree with the first targets below, so fish with "kiri" start
		// toward negative x. Fish 6 to 15 keep these headings until their chains first launch
		// them. For example, fish 7 starts "kanan" and so gets x = 750 from lagiIkan1.
		arahIkan1 = "kiri";
		arahIkan2 = "kiri";
		arahIkan3 = "kanan";
		arahIkan4 = "kiri";
		arahIkan5 = "kanan";
		arahIkan6 = "kanan";
		arahIkan7 = "kanan";
		arahIkan8 = "kiri";
		arahIkan9 = "kanan";
		arahIkan10 = "kiri";
		arahIkan11 = "kiri";
		arahIkan12 = "kiri";
		arahIkan13 = "kanan";
		arahIkan14 = "kiri";
		arahIkan15 = "kanan";
		
		endKan1 = false;
		endKan2 = false;
		endKan3 = false;
		endKan4 = false;
		endKan5 = false;
		endKan6 = false;
		endKan7 = false;
		endKan8 = false;
		endKan9 = false;
		endKan10 = false;
		endKan11 = false;
		endKan12 = false;
		endKan13 = false;
		endKan14 = false;
		endKan15 = false;

		// Random.Range with int arguments excludes the upper bound, so this yields 1, 2 or 3 and
		// every branch assigns a lane. The same three-lane pick repeats in each lagiIkan callback.
		int randoYIkan = 0;
		randoYIkan = Random.Range(1, 4);
		if(randoYIkan == 1)
		{
			saveYIkan1 = 150;
		}
		else if(randoYIkan == 2)
		{
			saveYIkan1 = 15;
		}
		else if(randoYIkan == 3)
		{
			saveYIkan1 = -200;
		}
		// Fish 1 to 5 are seeded here, one per chain (1-7-13, 2-8-14, 3-9-15, 4-10-6, 5-11-12).
		// Every later leg is launched from a completion callback.
		saveXIkan1 = -750;
		statusIkan1 = "jalan";
		// When this 15-second leg ends, lagiIkan1 runs and starts fish 7.
		kp1 = AnimatePosition.Do(myItem[8].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan1, saveYIkan1,860), EZAnimation.linear,15,0,null, lagiIkan1);
		
		randoYIkan =  Random.Range(1, 4);
		if(randoYIkan == 1)
		{
			saveYIkan2 = 150;
		}
		else if(randoYIkan == 2)
		{
			saveYIkan2 = 15;
		}
		else if(randoYIkan == 3)
		{
			saveYIkan2 = -200;
		}
		saveXIkan2 = -750;
		statusIkan2 = "jalan";
		kp2 = AnimatePosition.Do(myItem[9].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan2, saveYIkan2,860), EZAnimation.linear,20,0,null, lagiIkan2);
		
		randoYIkan =  Random.Range(1, 4);
		if(randoYIkan == 1)
		{
			saveYIkan3 = 150;
		}
		else if(randoYIkan == 2)
		{
			saveYIkan3 = 15;
		}
		else if(randoYIkan == 3)
		{
			saveYIkan3 = -200;
		}
		saveXIkan3 = 530;
		statusIkan3 = "jalan";
		kp3 = AnimatePosition.Do(myItem[10].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan3, saveYIkan3,860), EZAnimation.linear,25,0,null, lagiIkan3);
		
		randoYIkan =  Random.Range(1, 4);
		if(randoYIkan == 1)
		{
			saveYIkan4 = 150;
		}
		else if(randoYIkan == 2)
		{
			saveYIkan4 = 15;
		}
		else if(randoYIkan == 3)
		{
			saveYIkan4 = -200;
		}
		saveXIkan4 = -500;
		statusIkan4 = "jalan";
		kp4 = AnimatePosition.Do(myItem[11].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan4, saveYIkan4,860), EZAnimation.linear,30,0,null, lagiIkan4);
		// Fish 5 goes to the fixed lane y = 15 rather than a random one.
		saveXIkan5 = 530;
		saveYIkan5 = 15;
		kp5 = AnimatePosition.Do(myItem[12].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan5, saveYIkan5,860), EZAnimation.linear,30,0,null, lagiIkan5);
	}
	
	// Update is called once per frame
	void Update () {
		// Back-button flow; it runs every frame alongside the other two switches.
		switch(urutUI)
		{
			case 0:
			{
				// Stops current audio and the idle timer so the exit comment is heard alone. urut
				// = -5 has no case, which parks the tap state machine.
				if (classUI.isCallUIBack) {
					komentar_GAquarium.Stop();
					sfx_GAquarium.Stop();
					CancelInvoke("penyemangat");
					
					PlayComment("keluar", 0);
					urut = -5;
					urutUI = 5;
				}
				
				break;
			}
			
			case 5:
			{
				// Waits for the exit comment to end, then clears the flag and passes the target
				// scene name to the loading scene. Setting urutUI to -5 keeps this from running
				// again on later frames.
				if(!komentar_GAquarium.isPlaying)
				{
					classUI.isCallUIBack = false;
					GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
					Application.LoadLevel("loading");
					urutUI = -5;
				}
				
				break;
			}
			
			case 10:
			{
				break;
			}
		}
		
		// Finishes a fish's dance. After joget1, joget2 or joget3 starts "anim3", this waits for
		// it to stop, resumes the swim once and returns to 0.
		switch(urutHipHop)
		{
			case 1:
			{
				if(!((PackedSprite)temp4.GetComponentInChildren(typeof(PackedSprite))).IsAnimating())
				{
					joget1_2();
					urutHipHop = 0;
				}
				
				break;
			}
			
			case 2:
			{
				
				if(!((PackedSprite)temp9.GetComponentInChildren(typeof(PackedSprite))).IsAnimating())
				{
					joget2_2();
					urutHipHop = 0;
				}
				
				break;
			}
			
			case 3:
			{
				if(!((PackedSprite)temp14.GetComponentInChildren(typeof(PackedSprite))).IsAnimating())
				{
					joget3_2();
					urutHipHop = 0;
				}
				
				break;
			}
		}
		
		switch(urut)
		{
			// Runs once on the first frame. It starts the 20-second idle comment timer and
			// attaches all 23 click handlers.
			case 0:
			{
				InvokeRepeating("penyemangat", 20, 20);

				myItem[0].SetValueChangedDelegate(klikItem0);
				myItem[1].SetValueChangedDelegate(klikItem1);
				myItem[2].SetValueChangedDelegate(klikItem2);
				myItem[3].SetValueChangedDelegate(klikItem3);
				myItem[4].SetValueChangedDelegate(klikItem4);
				myItem[5].SetValueChangedDelegate(klikItem5);
				myItem[6].SetValueChangedDelegate(klikItem6);
				myItem[7].SetValueChangedDelegate(klikItem7);
				myItem[8].SetValueChangedDelegate(klikItem8);
				myItem[9].SetValueChangedDelegate(klikItem9);
				myItem[10].SetValueChangedDelegate(klikItem10);
				myItem[11].SetValueChangedDelegate(klikItem11);
				myItem[12].SetValueChangedDelegate(klikItem12);
				myItem[13].SetValueChangedDelegate(klikItem13);
				myItem[14].SetValueChangedDelegate(klikItem14);
				myItem[15].SetValueChangedDelegate(klikItem15);
				myItem[16].SetValueChangedDelegate(klikItem16);
				myItem[17].SetValueChangedDelegate(klikItem17);
				myItem[18].SetValueChangedDelegate(klikItem18);
				myItem[19].SetValueChangedDelegate(klikItem19);
				myItem[20].SetValueChangedDelegate(klikItem20);
				myItem[21].SetValueChangedDelegate(klikItem21);
				myItem[22].SetValueChangedDelegate(klikItem22);
				
				urut = 10;
				
				break;
			}
			
			// States 10 and 15 only step forward, so the idle state 20 is set two frames after
			// registration.
			case 10:
			{
				urut = 15;
				break;
			}
			
			case 15:
			{
				urut = 20;
				break;
			}
			
			case 20:
			{
				
				// Releases the lock once the sprite of the last tapped item stops animating. This
				// is how the reactions of items 0 and 2 to 7 end.
				if(!((PackedSprite)myItem[idxPlaying].GetComponentInChildren(typeof(PackedSprite))).IsAnimating())
				{
					isPlaying = false;
				}
				
				break;
			}
			
			case 21:
			{
				print("idx: "+idxPlaying);
				// Waits until the tapped fish's one-shot "anim" ends, then resumes it by group.
				// Fish 3, 5, 8, 10, 13 and 15 swim straight on, fish 1, 2, 6, 7, 11 and 12 first
				// dash 75 units, and fish 4, 9 and 14 first dance.
				if(!((PackedSprite)myItem[idxPlaying].GetComponentInChildren(typeof(PackedSprite))).IsAnimating())
				{
					if(idxPlaying == 10)
					{
						// Fish 3 resumes directly. The lock is released and endKan3 cleared so
						// that lagiIkan3 relays the chain normally when this tween ends.
						isPlaying = false;
						endKan3 = false;
						((PackedSprite)temp3.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						
						// panjang depends on x and the heading. With "kiri" it is 400 + x for x >=
						// 0 and 500 - |x| otherwise. With "kanan" it is 530 - x for x >= 0 and 400
						// + |x| otherwise. Example: "kanan" at x = -100 gives 800 - (400 - 100) =
						// 500.
						if(arahIkan3 == "kiri")
						{
							if(temp3.transform.position.x >= 0)
							{
								panjang = 800 - (400-(temp3.transform.position.x));
							}
							else{
								panjang = 500 - Mathf.Abs(temp3.transform.position.x);
							}
						}
						else{
							if(temp3.transform.position.x >= 0)
							{
								panjang = 530 - Mathf.Abs(temp3.transform.position.x);
							}
							else{
								panjang = 800 - (400-Mathf.Abs(temp3.transform.position.x));
							}
						}
						
						// Dividing by 50 sets the pace, so panjang 500 gives a 10-second tween to
						// the stored target (saveXIkan3, saveYIkan3).
						dur = panjang / 50;
						kp3 = AnimatePosition.Do(temp3.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan3, saveYIkan3,860), EZAnimation.linear,dur,0,null, lagiIkan3);

						// Back to idle, so the next tap is accepted.
						urut = 20;
					}
					
					else if(idxPlaying == 15)
					{
						// Same direct resume as fish 3, for fish 8, continuing to lagiIkan8.
						isPlaying = false;
						endKan8 = false;
						((PackedSprite)temp8.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan8 == "kiri")
						{
							if(temp8.transform.position.x >= 0)
							{
								panjang = 800 - (400-(temp8.transform.position.x));
							}
							else{
								panjang = 500 - Mathf.Abs(temp8.transform.position.x);
							}
						}
						else{
							if(temp8.transform.position.x >= 0)
							{
								panjang = 530 - Mathf.Abs(temp8.transform.position.x);
							}
							else{
								panjang = 800 - (400-Mathf.Abs(temp8.transform.position.x));
							}
						}
						
						dur = panjang / 50;

						kp8 = AnimatePosition.Do(temp8.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan8, saveYIkan8,860), EZAnimation.linear,dur,0,null, lagiIkan8);
						urut = 20;
					}
					
					else if(idxPlaying == 20)
					{
						// Same direct resume, for fish 13, continuing to lagiIkan13.
						isPlaying = false;
						endKan13 = false;
						((PackedSprite)temp13.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan13 == "kiri")
						{
							if(temp13.transform.position.x >= 0)
							{
								panjang = 800 - (400-(temp13.transform.position.x));
							}
							else{
								panjang = 500 - Mathf.Abs(temp13.transform.position.x);
							}
						}
						else{
							if(temp13.transform.position.x >= 0)
							{
								panjang = 530 - Mathf.Abs(temp13.transform.position.x);
							}
							else{
								panjang = 800 - (400-Mathf.Abs(temp13.transform.position.x));
							}
						}
						
						dur = panjang / 50;

						kp13 = AnimatePosition.Do(temp13.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan13, saveYIkan13,860), EZAnimation.linear,dur,0,null, lagiIkan13);
						urut = 20;
					}
					
					else if(idxPlaying == 12)
					{
						// Same direct resume, for fish 5. Example: "kiri" at x = 200 gives 800 -
						// (400 - 200) = 600, so dur = 12 seconds.
						isPlaying = false;
						endKan5 = false;
						((PackedSprite)temp5.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan5 == "kiri")
						{
							if(temp5.transform.position.x >= 0)
							{
								panjang = 800 - (400-(temp5.transform.position.x));
							}
							else{
								panjang = 500 - Mathf.Abs(temp5.transform.position.x);
							}
						}
						else{
							if(temp5.transform.position.x >= 0)
							{
								panjang = 530 - Mathf.Abs(temp5.transform.position.x);
							}
							else{
								panjang = 800 - (400-Mathf.Abs(temp5.transform.position.x));
							}
						}
						
						dur = panjang / 50;

						kp5 = AnimatePosition.Do(temp5.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan5, saveYIkan5,860), EZAnimation.linear,dur,0,null, lagiIkan5);
						urut = 20;
					}
					
					else if(idxPlaying == 17)
					{
						// Same direct resume, for fish 10, continuing to lagiIkan10.
						isPlaying = false;
						endKan10 = false;
						((PackedSprite)temp10.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan10 == "kiri")
						{
							if(temp10.transform.position.x >= 0)
							{
								panjang = 800 - (400-(temp10.transform.position.x));
							}
							else{
								panjang = 500 - Mathf.Abs(temp10.transform.position.x);
							}
						}
						else{
							if(temp10.transform.position.x >= 0)
							{
								panjang = 530 - Mathf.Abs(temp10.transform.position.x);
							}
							else{
								panjang = 800 - (400-Mathf.Abs(temp10.transform.position.x));
							}
						}
						
						dur = panjang / 50;

						kp10 = AnimatePosition.Do(temp10.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan10, saveYIkan10,860), EZAnimation.linear,dur,0,null, lagiIkan10);
						urut = 20;
					}
					
					else if(idxPlaying == 22)
					{
						// Same direct resume, for fish 15, continuing to lagiIkan15.
						isPlaying = false;
						endKan15 = false;
						((PackedSprite)temp15.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan15 == "kiri")
						{
							if(temp15.transform.position.x >= 0)
							{
								panjang = 800 - (400-(temp15.transform.position.x));
							}
							else{
								panjang = 500 - Mathf.Abs(temp15.transform.position.x);
							}
						}
						else{
							if(temp15.transform.position.x >= 0)
							{
								panjang = 530 - Mathf.Abs(temp15.transform.position.x);
							}
							else{
								panjang = 800 - (400-Mathf.Abs(temp15.transform.position.x));
							}
						}
						
						dur = panjang / 50;
						kp15 = AnimatePosition.Do(temp15.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan15, saveYIkan15,860), EZAnimation.linear,dur,0,null, lagiIkan15);
						urut = 20;
					}
					
					else if(idxPlaying == 8)
					{
						// Fish 1 first dashes 75 units in 0.1 seconds along its heading, toward
						// negative x for "kiri". lariKecil then releases the lock and resumes the
						// swim, so isPlaying stays true until then.
						endKan1 = false;
						((PackedSprite)temp1.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan1 == "kiri")
						{
							kp1 = AnimatePosition.Do(temp1.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp1.transform.position.x - 75, temp1.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil);
						}
						else
						{
							kp1 = AnimatePosition.Do(temp1.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp1.transform.position.x + 75, temp1.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil);
						}
						// State 22 has no case, so the machine waits until lariKecil sets it back
						// to 20.
						urut = 22;
					}
					
					else if(idxPlaying == 13)
					{
						// Same dash for fish 6, continued by lariKecil2.
						endKan6 = false;
						((PackedSprite)temp6.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan6 == "kiri")
						{
							kp6 = AnimatePosition.Do(temp6.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp6.transform.position.x - 75, temp6.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil2);
						}
						else
						{
							kp6 = AnimatePosition.Do(temp6.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp6.transform.position.x + 75, temp6.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil2);
						}
						urut = 22;
					}
					
					else if(idxPlaying == 18)
					{
						// Same dash for fish 11, continued by lariKecil3.
						endKan11 = false;
						((PackedSprite)temp11.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan11 == "kiri")
						{
							kp11 = AnimatePosition.Do(temp11.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp11.transform.position.x - 75, temp11.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil3);
						}
						else
						{
							kp11 = AnimatePosition.Do(temp11.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp11.transform.position.x + 75, temp11.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil3);
						}
						urut = 22;
					}
					
					else if(idxPlaying == 9)
					{
						// Same dash for fish 2, continued by lariKecil4.
						endKan2 = false;
						((PackedSprite)temp2.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan2 == "kiri")
						{
							kp2 = AnimatePosition.Do(temp2.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp2.transform.position.x - 75, temp2.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil4);
						}
						else
						{
							kp2 = AnimatePosition.Do(temp2.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp2.transform.position.x + 75, temp2.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil4);
						}
						urut = 22;
					}
					
					else if(idxPlaying == 14)
					{
						// Same dash for fish 7, continued by lariKecil5.
						endKan7 = false;
						((PackedSprite)temp7.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan7 == "kiri")
						{
							kp7 = AnimatePosition.Do(temp7.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp7.transform.position.x - 75, temp7.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil5);
						}
						else
						{
							kp7 = AnimatePosition.Do(temp7.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp7.transform.position.x + 75, temp7.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil5);
						}
						urut = 22;
					}
					
					else if(idxPlaying == 19)
					{
						// Same dash for fish 12, continued by lariKecil6.
						endKan12 = false;
						((PackedSprite)temp12.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
						if(arahIkan12 == "kiri")
						{
							kp12 = AnimatePosition.Do(temp12.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp12.transform.position.x - 75, temp12.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil6);
						}
						else
						{
							kp12 = AnimatePosition.Do(temp12.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp12.transform.position.x + 75, temp12.transform.position.y,860), EZAnimation.linear,0.1f,0,null, lariKecil6);
						}
						urut = 22;
					}
					
					else if(idxPlaying == 11)
					{
						// Fish 4 plays "anim2" and moves 400 units over 4 seconds. It moves toward
						// positive x when its heading is "kiri" and toward negative x otherwise.
						// joget1 then starts "anim3" and hands control to urutHipHop.
						endKan4 = false;
						((PackedSprite)temp4.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim2");
						print("arah: "+arahIkan4);
						if(arahIkan4 == "kiri")
						{
							print("sinik");
							kp4 = AnimatePosition.Do(temp4.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp4.transform.position.x + 400, temp4.transform.position.y,860), EZAnimation.linear,4,0,null, joget1);
						}
						else
						{
							print("sanak: "+temp4.transform.position.x);
							kp4 = AnimatePosition.Do(temp4.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp4.transform.position.x - 400, temp4.transform.position.y,860), EZAnimation.linear,4,0,null, joget1);
						}
						urut = 22;
					}
					
					else if(idxPlaying == 16)
					{
						// Same dance move for fish 9, handed to joget2.
						endKan9 = false;
						((PackedSprite)temp9.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim2");
						if(arahIkan9 == "kiri")
						{
							kp9 = AnimatePosition.Do(temp9.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp9.transform.position.x + 400, temp9.transform.position.y,860), EZAnimation.linear,4,0,null, joget2);
						}
						else
						{
							kp9 = AnimatePosition.Do(temp9.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp9.transform.position.x - 400, temp9.transform.position.y,860), EZAnimation.linear,4,0,null, joget2);
						}
						urut = 22;
					}
					
					else if(idxPlaying == 21)
					{
						// Same dance move for fish 14, handed to joget3.
						endKan14 = false;
						((PackedSprite)temp14.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim2");
						if(arahIkan14 == "kiri")
						{
							kp14 = AnimatePosition.Do(temp14.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp14.transform.position.x + 400, temp14.transform.position.y,860), EZAnimation.linear,4,0,null, joget3);
						}
						else
						{
							kp14 = AnimatePosition.Do(temp14.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(temp14.transform.position.x - 400, temp14.transform.position.y,860), EZAnimation.linear,4,0,null, joget3);
						}
						urut = 22;
					}
				}
				
				break;
			}
			
			case 25:
			{
				// Item 1's reaction has a second stage. When item 1's own animation ends, myUdang
				// is shown and animated with sound 15.
				if(!((PackedSprite)myItem[idxPlaying].GetComponentInChildren(typeof(PackedSprite))).IsAnimating())
				{
					PlaySFX(15, 0);
					
					myUdang.Hide(false);
					myUdang.PlayAnim("anim");
					
					urut = 26;
				}
				
				break;
			}
			
			case 26:
			{
				// The lock is released only after myUdang's animation ends.
				if(!(myUdang.IsAnimating()))
				{
					isPlaying = false;
					urut = 20;
				}
				
				break;
			}
		}
	}
	
	/// <summary>
	/// Called every 20 seconds by InvokeRepeating. Only klikItem6 hides this overlay again.
	/// </summary>
	void mataKu1()
	{
		print("aa");
		myMata1.Hide(false);
		myMata1.PlayAnim("anim");
	}
	
	/// <summary>
	/// Called every 34 seconds. Only klikItem7 hides this overlay again.
	/// </summary>
	void mataKu2()
	{
		print("bb");
		myMata2.Hide(false);
		myMata2.PlayAnim("anim");
	}
		
	/// <summary>
	/// Completion callback of myArus1's tween, and the start of its next leg. The heading toggles
	/// and the x target becomes the opposite ±680. The sprite jumps to a random lane (-175, 0 or
	/// 175) at its current x, then a new 15-second tween starts with this method as its callback,
	/// forming an endless loop. Any exception is swallowed, and one thrown before the new tween
	/// starts would end the loop.
	/// </summary>
	public void lagiAnim1 (EZAnimation anim) {
		try
		{
		if(arahArus1 == "kanan")
		{
			arahArus1 = "kiri";
			saveXArus1 = -680;
			int ranYArus = Random.Range(1,4);
			if(ranYArus == 1)
			{
				// Jumping to the lane before the tween starts keeps the following move purely
				// horizontal.
				myArus1.transform.position = new Vector3(myArus1.transform.position.x, -175, 650);
				saveYArus1 = -175;
			}
			else if(ranYArus == 2)
			{
				myArus1.transform.position = new Vector3(myArus1.transform.position.x, 0, 650);
				saveYArus1 = 0;
			}
			else
			{
				myArus1.transform.position = new Vector3(myArus1.transform.position.x, 175, 650);
				saveYArus1 = 175;
			}
			AnimatePosition.Do(myArus1.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXArus1, saveYArus1,650), EZAnimation.linear,15,0,null, lagiAnim1);
		}
		else
		{
			arahArus1 = "kanan";
			saveXArus1 = 680;
			int ranYArus = Random.Range(1,4);
			if(ranYArus == 1)
			{
				myArus1.transform.position = new Vector3(myArus1.transform.position.x, -175, 650);
				saveYArus1 = -175;
			}
			else if(ranYArus == 2)
			{
				myArus1.transform.position = new Vector3(myArus1.transform.position.x, 0, 650);
				saveYArus1 = 0;
			}
			else
			{
				myArus1.transform.position = new Vector3(myArus1.transform.position.x, 175, 650);
				saveYArus1 = 175;
			}
			AnimatePosition.Do(myArus1.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXArus1, saveYArus1,650), EZAnimation.linear,15,0,null, lagiAnim1);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Same endless loop as lagiAnim1, for myArus2, with 20-second legs.
	/// </summary>
	public void lagiAnim2 (EZAnimation anim) {
		try
		{
		if(arahArus2 == "kanan")
		{
			arahArus2 = "kiri";
			saveXArus2 = -680;
			int ranYArus2 = Random.Range(1,4);
			if(ranYArus2 == 1)
			{
				myArus2.transform.position = new Vector3(myArus2.transform.position.x, -175, 650);
				saveYArus2 = -175;
			}
			else if(ranYArus2 == 2)
			{
				myArus2.transform.position = new Vector3(myArus2.transform.position.x, 0, 650);
				saveYArus2 = 0;
			}
			else
			{
				myArus2.transform.position = new Vector3(myArus2.transform.position.x, 175, 650);
				saveYArus2 = 175;
			}
			AnimatePosition.Do(myArus2.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXArus2, saveYArus2,650), EZAnimation.linear,20,0,null, lagiAnim2);
		}
		else
		{
			arahArus2 = "kanan";
			saveXArus2 = 680;
			int ranYArus2 = Random.Range(1,4);
			if(ranYArus2 == 1)
			{
				myArus2.transform.position = new Vector3(myArus2.transform.position.x, -175, 650);
				saveYArus2 = -175;
			}
			else if(ranYArus2 == 2)
			{
				myArus2.transform.position = new Vector3(myArus2.transform.position.x, 0, 650);
				saveYArus2 = 0;
			}
			else
			{
				myArus2.transform.position = new Vector3(myArus2.transform.position.x, 175, 650);
				saveYArus2 = 175;
			}
			AnimatePosition.Do(myArus2.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXArus2, saveYArus2,650), EZAnimation.linear,20,0,null, lagiAnim2);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Completion callback of fish 1's leg and the relay to fish 7. If fish 1 is not paused, it
	/// flips arahIkan1 for fish 1's next leg and picks a new lane for fish 7. It then sets fish 7's
	/// x target (±750) from arahIkan7, mirrors myItem[14] to match, and starts a 15-second leg that
	/// reports to lagiIkan7. If endKan1 is true, nothing happens, and the resumed tween calls this
	/// again later.
	/// </summary>
	public void lagiIkan1 (EZAnimation anim) {
		try
		{
		if(endKan1 == false)
		{
			statusIkan1 = "berhenti";
			if(arahIkan1 == "kiri")
			{
				arahIkan1 = "kanan";
			}
			else
			{
				arahIkan1 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan7 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan7 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan7 = -200;
			}
			
			// The sign of the x scale mirrors the sprite horizontally; for this fish "kiri" uses
			// +1.
			if(arahIkan7 == "kiri" && myItem[14] != null)
			{
				saveXIkan7 = -750;
				myItem[14].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan7 = 750;
				myItem[14].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan7 = "jalan";
			kp7 = AnimatePosition.Do(myItem[14].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan7, saveYIkan7,860), EZAnimation.linear,15,0,null, lagiIkan7);
		}
		}
		catch(System.Exception ex){}
	}

	/// <summary>
	/// Relay from fish 2 to fish 8 (myItem[15]). It flips arahIkan2, picks fish 8's lane, and sets
	/// its x target to -500 or 530 from arahIkan8. It then starts a 20-second leg reporting to
	/// lagiIkan8 without changing the sprite's scale.
	/// </summary>
	public void lagiIkan2 (EZAnimation anim) {
	  try
	  {
		if(endKan2 == false)
		{
			statusIkan2 = "berhenti";
			if(arahIkan2 == "kiri")
			{
				arahIkan2 = "kanan";
			}
			else
			{
				arahIkan2 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan8 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan8 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan8 = -200;
			}
			
			if(arahIkan8 == "kiri")
			{
				saveXIkan8 = -500;
			}
			else
			{
				saveXIkan8 = 530;
			}
			statusIkan8 = "jalan";
			kp8 = AnimatePosition.Do(myItem[15].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan8, saveYIkan8,860), EZAnimation.linear,20,0,null, lagiIkan8);
		}
	  }
	  catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 3 to fish 9 (myItem[16]): a -500 or 530 target, mirrored scale, and a
	/// 25-second leg reporting to lagiIkan9.
	/// </summary>
	public void lagiIkan3 (EZAnimation anim) {
		try
		{
		if(endKan3 == false)
		{
			statusIkan3 = "berhenti";
			if(arahIkan3 == "kiri")
			{
				arahIkan3 = "kanan";
			}
			else
			{
				arahIkan3 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan9 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan9 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan9 = -200;
			}
			
			if(arahIkan9 == "kiri" && myItem[16] != null)
			{
				saveXIkan9 = -500;
				myItem[16].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan9 = 530;
				myItem[16].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan9 = "jalan";
			kp9 = AnimatePosition.Do(myItem[16].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan9, saveYIkan9,860), EZAnimation.linear,25,0,null, lagiIkan9);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 4 to fish 10 (myItem[17]) with a 30-second leg reporting to lagiIkan10. Here
	/// "kiri" uses scale -1, the reverse of fish 7 and fish 9.
	/// </summary>
	public void lagiIkan4 (EZAnimation anim) {
		try
		{
		if(endKan4 == false)
		{
			statusIkan4 = "berhenti";
			if(arahIkan4 == "kiri")
			{
				arahIkan4 = "kanan";
			}
			else
			{
				arahIkan4 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan10 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan10 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan10 = -200;
			}
			
			if(arahIkan10 == "kiri" && myItem != null)
			{
				saveXIkan10 = -500;
				myItem[17].transform.localScale = new Vector3(-1,1,860);
			}
			else
			{
				saveXIkan10 = 530;
				myItem[17].transform.localScale = new Vector3(1,1,860);
			}
			statusIkan10 = "jalan";
			kp10 = AnimatePosition.Do(myItem[17].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan10, saveYIkan10,860), EZAnimation.linear,30,0,null, lagiIkan10);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 5 to fish 11 (myItem[18]): a ±750 target and a 15-second leg reporting to
	/// lagiIkan11.
	/// </summary>
	public void lagiIkan5 (EZAnimation anim) {
	  try
	  {
		if(endKan5 == false)
		{
			statusIkan5 = "berhenti";
			if(arahIkan5 == "kiri")
			{
				arahIkan5 = "kanan";
			}
			else
			{
				arahIkan5 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan11 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan11 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan11 = -200;
			}
			
			if(arahIkan11 == "kiri" && myItem != null)
			{
				saveXIkan11 = -750;
				myItem[18].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan11 = 750;
				myItem[18].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan11 = "jalan";
			kp11 = AnimatePosition.Do(myItem[18].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan11, saveYIkan11,860), EZAnimation.linear,15,0,null, lagiIkan11);
		}
	  }
	  catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 6 back to fish 4 (myItem[11]), closing the 4-10-6 chain. Fish 4's later legs
	/// take 20 seconds, not the 30 set in Start.
	/// </summary>
	public void lagiIkan6 (EZAnimation anim) {
		try
		{
		if(endKan6 == false)
		{
			statusIkan6 = "berhenti";
			if(arahIkan6 == "kiri")
			{
				arahIkan6 = "kanan";
			}
			else
			{
				arahIkan6 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan4 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan4 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan4 = -200;
			}
			
			if(arahIkan4 == "kiri")
			{
				saveXIkan4 = -500;
				myItem[11].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan4 = 530;
				myItem[11].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan4 = "jalan";
			kp4 = AnimatePosition.Do(myItem[11].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan4, saveYIkan4,860), EZAnimation.linear,20,0,null, lagiIkan4);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 7 to fish 13 (myItem[20]): a -500 or 530 target and a 25-second leg
	/// reporting to lagiIkan13.
	/// </summary>
	public void lagiIkan7 (EZAnimation anim) {
		try
		{
		if(endKan7 == false)
		{
			statusIkan7 = "berhenti";
			if(arahIkan7 == "kiri")
			{
				arahIkan7 = "kanan";
			}
			else
			{
				arahIkan7 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan13 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan13 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan13 = -200;
			}
			
			if(arahIkan13 == "kiri")
			{
				saveXIkan13 = -500;
			}
			else
			{
				saveXIkan13 = 530;
			}
			statusIkan13 = "jalan";
			kp13 = AnimatePosition.Do(myItem[20].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan13, saveYIkan13,860), EZAnimation.linear,25,0,null, lagiIkan13);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 8 to fish 14 (myItem[21]): a mirrored sprite and a 30-second leg reporting
	/// to lagiIkan14.
	/// </summary>
	public void lagiIkan8 (EZAnimation anim) {
		try
		{
		if(endKan8 == false)
		{
			statusIkan8 = "berhenti";
			if(arahIkan8 == "kiri")
			{
				arahIkan8 = "kanan";
			}
			else
			{
				arahIkan8 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan14 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan14 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan14 = -200;
			}
			
			if(arahIkan14 == "kiri" && myItem != null)
			{
				saveXIkan14 = -500;
				myItem[21].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan14 = 530;
				myItem[21].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan14 = "jalan";
			kp14 = AnimatePosition.Do(myItem[21].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan14, saveYIkan14,860), EZAnimation.linear,30,0,null, lagiIkan14);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 9 to fish 15 (myItem[22]): a 15-second leg reporting to lagiIkan15, with
	/// "kiri" using scale -1.
	/// </summary>
	public void lagiIkan9 (EZAnimation anim) {
		try
		{
		if(endKan9 == false)
		{
			statusIkan9 = "berhenti";
			if(arahIkan9 == "kiri")
			{
				arahIkan9 = "kanan";
			}
			else
			{
				arahIkan9 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan15 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan15 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan15 = -200;
			}
			
			if(arahIkan15 == "kiri" && myItem != null)
			{
				saveXIkan15 = -500;
				myItem[22].transform.localScale = new Vector3(-1,1,860);
			}
			else
			{
				saveXIkan15 = 530;
				myItem[22].transform.localScale = new Vector3(1,1,860);
			}
			statusIkan15 = "jalan";
			kp15 = AnimatePosition.Do(myItem[22].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan15, saveYIkan15,860), EZAnimation.linear,15,0,null, lagiIkan15);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 10 to fish 6 (myItem[13]): a ±750 target and a 20-second leg reporting to
	/// lagiIkan6.
	/// </summary>
	public void lagiIkan10 (EZAnimation anim) {
		try
		{
		if(endKan10 == false)
		{
			statusIkan10 = "berhenti";
			if(arahIkan10 == "kiri")
			{
				arahIkan10 = "kanan";
			}
			else
			{
				arahIkan10 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan6 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan6 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan6 = -200;
			}
			
			if(arahIkan6 == "kiri" && myItem != null)
			{
				saveXIkan6 = -750;
				myItem[13].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan6 = 750;
				myItem[13].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan6 = "jalan";
			kp6 = AnimatePosition.Do(myItem[13].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan6, saveYIkan6,860), EZAnimation.linear,20,0,null, lagiIkan6);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 11 to fish 12 (myItem[19]): a ±750 target and a 25-second leg reporting to
	/// lagiIkan12.
	/// </summary>
	public void lagiIkan11 (EZAnimation anim) {
		try
		{
		if(endKan11 == false)
		{
			statusIkan11 = "berhenti";
			if(arahIkan11 == "kiri")
			{
				arahIkan11 = "kanan";
			}
			else
			{
				arahIkan11 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan12 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan12 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan12 = -200;
			}
			
			if(arahIkan12 == "kiri" && myItem != null)
			{
				saveXIkan12 = -750;
				myItem[19].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan12 = 750;
				myItem[19].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan12 = "jalan";
			kp12 = AnimatePosition.Do(myItem[19].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan12, saveYIkan12,860), EZAnimation.linear,25,0,null, lagiIkan12);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 12 back to fish 5 (myItem[12]), closing the 5-11-12 chain with a 30-second
	/// leg. From here fish 5's lane is random, not the fixed 15 set in Start.
	/// </summary>
	public void lagiIkan12 (EZAnimation anim) {
		try
		{
		if(endKan12 == false)
		{
			statusIkan12 = "berhenti";
			if(arahIkan12 == "kiri")
			{
				arahIkan12 = "kanan";
			}
			else
			{
				arahIkan12 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan5 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan5 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan5 = -200;
			}
			
			if(arahIkan5 == "kiri" && myItem != null)
			{
				saveXIkan5 = -500;
				myItem[12].transform.localScale = new Vector3(-1,1,860);
			}
			else
			{
				saveXIkan5 = 530;
				myItem[12].transform.localScale = new Vector3(1,1,860);
			}
			statusIkan5 = "jalan";
			kp5 = AnimatePosition.Do(myItem[12].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan5, saveYIkan5,860), EZAnimation.linear,30,0,null, lagiIkan5);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 13 back to fish 1 (myItem[8]), closing the 1-7-13 chain with a ±750 target
	/// and a 15-second leg.
	/// </summary>
	public void lagiIkan13 (EZAnimation anim) {
		try
		{
		if(endKan13 == false)
		{
			statusIkan13 = "berhenti";
			if(arahIkan13 == "kiri")
			{
				arahIkan13 = "kanan";
			}
			else
			{
				arahIkan13 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan1 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan1 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan1 = -200;
			}
			
			if(arahIkan1 == "kiri" && myItem != null)
			{
				saveXIkan1 = -750;
				myItem[8].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan1 = 750;
				myItem[8].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan1 = "jalan";
			kp1 = AnimatePosition.Do(myItem[8].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan1, saveYIkan1,860), EZAnimation.linear,15,0,null, lagiIkan1);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 14 back to fish 2 (myItem[9]), closing the 2-8-14 chain with a ±750 target
	/// and a 20-second leg.
	/// </summary>
	public void lagiIkan14 (EZAnimation anim) {
		try
		{
		if(endKan14 == false)
		{
			statusIkan14 = "berhenti";
			if(arahIkan14 == "kiri")
			{
				arahIkan14 = "kanan";
			}
			else
			{
				arahIkan14 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan2 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan2 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan2 = -200;
			}
			
			if(arahIkan2 == "kiri" && myItem != null)
			{
				saveXIkan2 = -750;
				myItem[9].transform.localScale = new Vector3(1,1,860);
			}
			else
			{
				saveXIkan2 = 750;
				myItem[9].transform.localScale = new Vector3(-1,1,860);
			}
			statusIkan2 = "jalan";
			kp2 = AnimatePosition.Do(myItem[9].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan2, saveYIkan2,860), EZAnimation.linear,20,0,null, lagiIkan2);
		}
		}
		catch(System.Exception ex){}
	}
	
	/// <summary>
	/// Relay from fish 15 back to fish 3 (myItem[10]), closing the 3-9-15 chain with a -500 or 530
	/// target and a 25-second leg.
	/// </summary>
	public void lagiIkan15 (EZAnimation anim) {
		try
		{
		if(endKan15 == false)
		{
			statusIkan15 = "berhenti";
			if(arahIkan15 == "kiri")
			{
				arahIkan15 = "kanan";
			}
			else
			{
				arahIkan15 = "kiri";
			}
			
			int randoYIkan = Random.Range(1,4);
			if(randoYIkan == 1)
			{
				saveYIkan3 = 150;
			}
			else if(randoYIkan == 2)
			{
				saveYIkan3 = 15;
			}
			else if(randoYIkan == 3)
			{
				saveYIkan3 = -200;
			}
			
			if(arahIkan3 == "kiri")
			{
				saveXIkan3 = -500;
			}
			else
			{
				saveXIkan3 = 530;
			}
			statusIkan3 = "jalan";
			kp3 = AnimatePosition.Do(myItem[10].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan3, saveYIkan3,860), EZAnimation.linear,25,0,null, lagiIkan3);
		}
		}
		catch(System.Exception ex){}
	}
	
	public void klikItem0 (IUIObject obj) {
		// Fixed-item tap, accepted only when the item's sprite is idle and no reaction holds the
		// lock. Update's state 20 releases the lock when the animation ends.
		if(!((PackedSprite)myItem[0].GetComponentInChildren(typeof(PackedSprite))).IsAnimating() && !isPlaying)
		{
			PlaySFX(13, 0);
			
			((PackedSprite)myItem[0].GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 0;
		}
	}
	
	public void klikItem1 (IUIObject obj) {
		// Like klikItem0, but it moves urut to 25 so that myUdang's animation follows before the
		// lock is released.
		if(!((PackedSprite)myItem[1].GetComponentInChildren(typeof(PackedSprite))).IsAnimating() && !isPlaying)
		{
			PlaySFX(14, 0);
			
			((PackedSprite)myItem[1].GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 1;
			
			urut = 25;
		}
	}
	
	public void klikItem2 (IUIObject obj) {
		if(!((PackedSprite)myItem[2].GetComponentInChildren(typeof(PackedSprite))).IsAnimating() && !isPlaying)
		{
			// Random.Range(1,3) gives 1 or 2, choosing "anim1" with sound 6 or "anim2" with sound
			// 7.
			int randos = Random.Range(1,3);
			
			((PackedSprite)myItem[2].GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim"+randos);
			isPlaying = true;
			idxPlaying = 2;
			
			if(randos == 1)
			{
				PlaySFX(6, 0);
			}
			else if(randos == 2)
			{
				PlaySFX(7, 0);
			}
		}
	}
	
	public void klikItem3 (IUIObject obj) {
		if(!((PackedSprite)myItem[3].GetComponentInChildren(typeof(PackedSprite))).IsAnimating() && !isPlaying)
		{
			// Same two-way pick, with sounds 10 and 11.
			int randos = Random.Range(1,3);
			
			((PackedSprite)myItem[3].GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim"+randos);
			isPlaying = true;
			idxPlaying = 3;
			
			if(randos == 1)
			{
				PlaySFX(10, 0);
			}
			else
			{
				PlaySFX(11, 0);
			}
		}
	}
	
	public void klikItem4 (IUIObject obj) {
		if(!((PackedSprite)myItem[4].GetComponentInChildren(typeof(PackedSprite))).IsAnimating() && !isPlaying)
		{
			// Item 4's sprite has been hidden since Start; the first tap reveals it.
			PlaySFX(16, 0);
			
			((PackedSprite)myItem[4].GetComponentInChildren(typeof(PackedSprite))).Hide(false);
			((PackedSprite)myItem[4].GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 4;
		}
	}
	
	public void klikItem5 (IUIObject obj) {
		if(!((PackedSprite)myItem[5].GetComponentInChildren(typeof(PackedSprite))).IsAnimating() && !isPlaying)
		{
			// Picks one of three variants. Each moves the sprite to its own spot before playing
			// "anim1" to "anim3" with sound 0, 1 or 8.
			int randos = Random.Range(1,4);
			
			if(randos == 1)
			{
				PlaySFX(0, 0);
				((PackedSprite)myItem[5].GetComponentInChildren(typeof(PackedSprite))).transform.position = new Vector3(35,230,865);
			}
			else if(randos == 2)
			{
				PlaySFX(1, 0);
				((PackedSprite)myItem[5].GetComponentInChildren(typeof(PackedSprite))).transform.position = new Vector3(240,210,865);
			}
			else if(randos == 3)
			{
				PlaySFX(8, 0);
				((PackedSprite)myItem[5].GetComponentInChildren(typeof(PackedSprite))).transform.position = new Vector3(-190,90,865);
			}
			
			((PackedSprite)myItem[5].GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim"+randos);
			isPlaying = true;
			idxPlaying = 5;
		}
	}
	
	public void klikItem6 (IUIObject obj) {
		if(!((PackedSprite)myItem[6].GetComponentInChildren(typeof(PackedSprite))).IsAnimating() && !isPlaying)
		{
			// Hides the myMata1 overlay first. randos is then overwritten with 3, so only the
			// third branch runs: sound 12 and "anim3" at (-130, 10).
			myMata1.Hide(true);
			myMata1.StopAnim();
			int randos = Random.Range(1,4);
			randos = 3;
			if(randos == 1)
			{
				PlaySFX(3, 0);
				((PackedSprite)myItem[6].GetComponentInChildren(typeof(PackedSprite))).transform.position = new Vector3(50,140,865);
			}
			else if(randos == 2)
			{
				PlaySFX(3, 0);
				((PackedSprite)myItem[6].GetComponentInChildren(typeof(PackedSprite))).transform.position = new Vector3(135,40,865);
			}
			else if(randos == 3)
			{
				PlaySFX(12, 0);
				((PackedSprite)myItem[6].GetComponentInChildren(typeof(PackedSprite))).transform.position = new Vector3(-130,10,865);
			}
			
			((PackedSprite)myItem[6].GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim"+randos);
			isPlaying = true;
			idxPlaying = 6;
		}
	}
	
	public void klikItem7 (IUIObject obj) {
		if(!((PackedSprite)myItem[7].GetComponentInChildren(typeof(PackedSprite))).IsAnimating() && !isPlaying)
		{
			// Hides myMata2 and plays item 7's animation with sound 3.
			PlaySFX(3, 0);
			myMata2.Hide(true);
			myMata2.StopAnim();
			((PackedSprite)myItem[7].GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 7;
		}
	}
	
	public void klikItem8 (IUIObject obj) {
		// Fish 1 tap, ignored while fish 1 is already paused or any reaction holds the lock. The
		// tapped button is kept in temp1 for the resume code. endKan1 is set before kp1.End() so
		// that lagiIkan1 does not relay. The position read before End is written back afterwards
		// so the fish stays where it was tapped, and urut 21 then waits for its "anim" to end.
		if(endKan1 == false && !isPlaying)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(5, 0);
			
			print(obj);
			temp1 = (UIButton)obj;
			endKan1 = true;
			Vector3 temp1Pos = temp1.transform.position;
			kp1.End();
			temp1.transform.position = temp1Pos;
			((PackedSprite)temp1.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 8;
			
			urut = 21;
		}
	}
	
	public void klikItem9 (IUIObject obj) {
		// Same pause for fish 2; it resumes through the dash path and lariKecil4.
		if(endKan2 == false && !isPlaying)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(17, 0);
			
			print(obj);
			temp2 = (UIButton)obj;
			endKan2 = true;
			Vector3 temp2Pos = temp2.transform.position;
			kp2.End();
			temp2.transform.position = temp2Pos;
			((PackedSprite)temp2.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 9;
			
			urut = 21;
		}
	}
	
	public void klikItem10 (IUIObject obj) {
		// Same pause for fish 3; it resumes directly from Update's state 21.
		if(endKan3 == false && !isPlaying)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(9, 0);
			
			print(obj);
			temp3 = (UIButton)obj;
			endKan3 = true;
			Vector3 temp3Pos = temp3.transform.position;
			kp3.End();
			temp3.transform.position = temp3Pos;
			((PackedSprite)temp3.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 10;
			
			urut = 21;
		}
	}
	
	public void klikItem11 (IUIObject obj) {
		// Same pause for fish 4; it resumes through the dance path, joget1 and joget1_2.
		if(endKan4 == false && !isPlaying)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(2, 0);
			
			print(obj);
			temp4 = (UIButton)obj;
			endKan4 = true;
			Vector3 temp4Pos = temp4.transform.position;
			kp4.End();
			temp4.transform.position = temp4Pos;
			((PackedSprite)temp4.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 11;
			
			urut = 21;
		}
	}
	
	public void klikItem12 (IUIObject obj) {
		// Same pause for fish 5, with a direct resume.
		if(endKan5 == false && !isPlaying)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(4, 0);
			
			print(obj);
			temp5 = (UIButton)obj;
			endKan5 = true;
			Vector3 temp5Pos = temp5.transform.position;
			kp5.End();
			temp5.transform.position = temp5Pos;
			((PackedSprite)temp5.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 12;
			
			urut = 21;
		}
	}
	
	public void klikItem13 (IUIObject obj) {
		// Fish 6 has no tween until lagiIkan10 first launches it, hence the kp6 null test; a tap
		// before then is ignored.
		if(endKan6 == false && !isPlaying && kp6 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(5, 0);
			
			print(obj);
			temp6 = (UIButton)obj;
			endKan6 = true;
			Vector3 temp6Pos = temp6.transform.position;
			kp6.End();
			temp6.transform.position = temp6Pos;
			((PackedSprite)temp6.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 13;
			
			urut = 21;
		}
	}
	
	public void klikItem14 (IUIObject obj) {
		// Same pause for fish 7, resumed by its dash and lariKecil5.
		if(endKan7 == false && !isPlaying && kp7 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(17, 0);
			
			print(obj);
			temp7 = (UIButton)obj;
			endKan7 = true;
			Vector3 temp7Pos = temp7.transform.position;
			kp7.End();
			temp7.transform.position = temp7Pos;
			((PackedSprite)temp7.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 14;
			
			urut = 21;
		}
	}
	
	public void klikItem15 (IUIObject obj) {
		// Same pause for fish 8, with a direct resume.
		if(endKan8 == false && !isPlaying && kp8 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(9, 0);
			
			print(obj);
			temp8 = (UIButton)obj;
			endKan8 = true;
			Vector3 temp8Pos = temp8.transform.position;
			kp8.End();
			temp8.transform.position = temp8Pos;
			((PackedSprite)temp8.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 15;
			
			urut = 21;
		}
	}
	
	public void klikItem16 (IUIObject obj) {
		// Same pause for fish 9, resumed through the dance path and joget2.
		if(endKan9 == false && !isPlaying && kp9 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(2, 0);
			
			print(obj);
			temp9 = (UIButton)obj;
			endKan9 = true;
			Vector3 temp9Pos = temp9.transform.position;
			kp9.End();
			temp9.transform.position = temp9Pos;
			((PackedSprite)temp9.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 16;
			
			urut = 21;
		}
	}
	
	public void klikItem17 (IUIObject obj) {
		// Same pause for fish 10, with a direct resume.
		if(endKan10 == false && !isPlaying && kp10 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(4, 0);
			
			print(obj);
			temp10 = (UIButton)obj;
			endKan10 = true;
			Vector3 temp10Pos = temp10.transform.position;
			kp10.End();
			temp10.transform.position = temp10Pos;
			((PackedSprite)temp10.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 17;
			
			urut = 21;
		}
	}
	
	public void klikItem18 (IUIObject obj) {
		// Same pause for fish 11, resumed by its dash and lariKecil3.
		if(endKan11 == false && !isPlaying && kp11 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(5, 0);
			
			print(obj);
			temp11 = (UIButton)obj;
			endKan11 = true;
			Vector3 temp11Pos = temp11.transform.position;
			kp11.End();
			temp11.transform.position = temp11Pos;
			((PackedSprite)temp11.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 18;
			
			urut = 21;
		}
	}
	
	public void klikItem19 (IUIObject obj) {
		// Same pause for fish 12, resumed by its dash and lariKecil6.
		if(endKan12 == false && !isPlaying && kp12 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(17, 0);
			
			print(obj);
			temp12 = (UIButton)obj;
			endKan12 = true;
			Vector3 temp12Pos = temp12.transform.position;
			kp12.End();
			temp12.transform.position = temp12Pos;
			((PackedSprite)temp12.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 19;
			
			urut = 21;
		}
	}
	
	public void klikItem20 (IUIObject obj) {
		// Same pause for fish 13, with a direct resume.
		if(endKan13 == false && !isPlaying && kp13 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(9, 0);
			
			print(obj);
			temp13 = (UIButton)obj;
			endKan13 = true;
			Vector3 temp13Pos = temp13.transform.position;
			kp13.End();
			temp13.transform.position = temp13Pos;
			((PackedSprite)temp13.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 20;
			
			urut = 21;
		}
	}
	
	public void klikItem21 (IUIObject obj) {
		// Same pause for fish 14, resumed through the dance path and joget3.
		if(endKan14 == false && !isPlaying && kp14 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(2, 0);
			
			print(obj);
			temp14 = (UIButton)obj;
			endKan14 = true;
			Vector3 temp14Pos = temp14.transform.position;
			kp14.End();
			temp14.transform.position = temp14Pos;
			((PackedSprite)temp14.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 21;
			
			urut = 21;
		}
	}
	
	public void klikItem22 (IUIObject obj) {
		// Same pause for fish 15, with a direct resume.
		if(endKan15 == false && !isPlaying && kp15 != null)
		{
			PlayComment("animIkan", 0);
			
			PlaySFX(4, 0);
			
			print(obj);
			temp15 = (UIButton)obj;
			endKan15 = true;
			Vector3 temp15Pos = temp15.transform.position;
			kp15.End();
			temp15.transform.position = temp15Pos;
			((PackedSprite)temp15.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim");
			isPlaying = true;
			idxPlaying = 22;
			
			urut = 21;
		}
	}
	
	public void lariKecil (EZAnimation anim) {
		// Completion callback of fish 1's dash. It releases the lock and resumes the swim to
		// (saveXIkan1, saveYIkan1), again with lagiIkan1 as callback. Near an edge (|x| >= 450)
		// dur is (750 - |x|) / 50, so x = -600 gives 3 seconds.
		isPlaying = false;
		if(Mathf.Abs(temp1.transform.position.x) >= 450)
		{
				print("masuk enddddd");
			kp1.End();
			dur = (750 - Mathf.Abs(temp1.transform.position.x)) / 50;
		}
		else
		{
		// Same rules as Update's case 21, with 750 in place of 500 and 530, to match this group's
		// ±750 targets. Example: "kiri" at x = -200 gives 550, so dur = 11 seconds.
		if(arahIkan1 == "kiri")
			{
				if(temp1.transform.position.x >= 0)
				{
					panjang = 800 - (400-(temp1.transform.position.x));
				}
				else{
					panjang = 750 - Mathf.Abs(temp1.transform.position.x);
				}
			}
			else{
				if(temp1.transform.position.x >= 0)
				{
					panjang = 750 - Mathf.Abs(temp1.transform.position.x);
				}
				else{
					panjang = 800 - (400-Mathf.Abs(temp1.transform.position.x));
				}
			}
			
			dur = panjang / 50;
		}
		kp1 = AnimatePosition.Do(temp1.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan1, saveYIkan1,860), EZAnimation.linear,dur,0,null, lagiIkan1);
		// Returns urut from the waiting state 22 to idle.
		urut = 20;
	}
	
	public void lariKecil2 (EZAnimation anim) {
		// Same resume after fish 6's dash. Example: "kanan" at x = 100 gives 650, so dur = 13
		// seconds.
		isPlaying = false;
		if(Mathf.Abs(temp6.transform.position.x) >= 450)
		{
			kp6.End();
			dur = (750 - Mathf.Abs(temp6.transform.position.x)) / 50;
		}
		else
		{
		if(arahIkan6 == "kiri")
			{
				if(temp6.transform.position.x >= 0)
				{
					panjang = 800 - (400-(temp6.transform.position.x));
				}
				else{
					panjang = 750 - Mathf.Abs(temp6.transform.position.x);
				}
			}
			else{
				if(temp6.transform.position.x >= 0)
				{
					panjang = 750 - Mathf.Abs(temp6.transform.position.x);
				}
				else{
					panjang = 800 - (400-Mathf.Abs(temp6.transform.position.x));
				}
			}
			
			dur = panjang / 50;
		}
		kp6 = AnimatePosition.Do(temp6.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan6, saveYIkan6,860), EZAnimation.linear,dur,0,null, lagiIkan6);
		urut = 20;
	}

	public void lariKecil3 (EZAnimation anim) {
		// Same resume after fish 11's dash.
		isPlaying = false;
		if(Mathf.Abs(temp11.transform.position.x) >= 450)
		{
			kp11.End();
			dur = (750 - Mathf.Abs(temp11.transform.position.x)) / 50;
		}
		else
		{
		if(arahIkan11 == "kiri")
			{
				if(temp11.transform.position.x >= 0)
				{
					panjang = 800 - (400-(temp11.transform.position.x));
				}
				else{
					panjang = 750 - Mathf.Abs(temp11.transform.position.x);
				}
			}
			else{
				if(temp11.transform.position.x >= 0)
				{
					panjang = 750 - Mathf.Abs(temp11.transform.position.x);
				}
				else{
					panjang = 800 - (400-Mathf.Abs(temp11.transform.position.x));
				}
			}
			
			dur = panjang / 50;
		}
		kp11 = AnimatePosition.Do(temp11.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan11, saveYIkan11,860), EZAnimation.linear,dur,0,null, lagiIkan11);
		urut = 20;
	}
				
	public void lariKecil4 (EZAnimation anim) {
		// Same resume after fish 2's dash, with the "kanan" branches written as else-if.
		isPlaying = false;
		print(temp2.transform.position.x);
		if(Mathf.Abs(temp2.transform.position.x) >= 450)
		{
			kp2.End();
			dur = (750 - Mathf.Abs(temp2.transform.position.x)) / 50;
		}
		else
		{
			print("sini");
		if(arahIkan2 == "kiri")
			{
				print("sana");
				if(temp2.transform.position.x >= 0)
				{
					print("sono");
					panjang = 800 - (400-(temp2.transform.position.x));
				}
				else{
					print("sinia");
					panjang = 750 - Mathf.Abs(temp2.transform.position.x);
				}
			}
			else if(temp2.transform.position.x >= 0)
			{
				panjang = 750 - Mathf.Abs(temp2.transform.position.x);
			}
			else
			{
				panjang = 800 - (400-Mathf.Abs(temp2.transform.position.x));
			}
			
			dur = panjang / 50;
		}
		kp2 = AnimatePosition.Do(temp2.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan2, saveYIkan2,860), EZAnimation.linear,dur,0,null, lagiIkan2);
		urut = 20;
	}

	public void lariKecil5 (EZAnimation anim) {
		// Same resume after fish 7's dash.
		isPlaying = false;
		if(Mathf.Abs(temp7.transform.position.x) >= 450)
		{
			kp7.End();
			dur = (750 - Mathf.Abs(temp7.transform.position.x)) / 50;
		}
		else
		{
		if(arahIkan7 == "kiri")
			{
				if(temp7.transform.position.x >= 0)
				{
					panjang = 800 - (400-(temp7.transform.position.x));
				}
				else{
					panjang = 750 - Mathf.Abs(temp7.transform.position.x);
				}
			}
			else{
				if(temp7.transform.position.x >= 0)
				{
					panjang = 750 - Mathf.Abs(temp7.transform.position.x);
				}
				else{
					panjang = 800 - (400-Mathf.Abs(temp7.transform.position.x));
				}
			}
			
			dur = panjang / 50;
		}
		kp7 = AnimatePosition.Do(temp7.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan7, saveYIkan7,860), EZAnimation.linear,dur,0,null, lagiIkan7);
		urut = 20;
	}

	public void lariKecil6 (EZAnimation anim) {
		// Same resume after fish 12's dash.
		isPlaying = false;
		if(Mathf.Abs(temp12.transform.position.x) >= 450)
		{
			kp12.End();
			dur = (750 - Mathf.Abs(temp12.transform.position.x)) / 50;
		}
		else
		{
		if(arahIkan12 == "kiri")
			{
				if(temp12.transform.position.x >= 0)
				{
					panjang = 800 - (400-(temp12.transform.position.x));
				}
				else{
					panjang = 750 - Mathf.Abs(temp12.transform.position.x);
				}
			}
			else{
				if(temp12.transform.position.x >= 0)
				{
					panjang = 750 - Mathf.Abs(temp12.transform.position.x);
				}
				else{
					panjang = 800 - (400-Mathf.Abs(temp12.transform.position.x));
				}
			}
			
			dur = panjang / 50;
		}
		kp12 = AnimatePosition.Do(temp12.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan12, saveYIkan12,860), EZAnimation.linear,dur,0,null, lagiIkan12);
		urut = 20;
	}
	
	public void joget1_2 () {
		// Called from Update once fish 4's "anim3" ends. It releases the lock, switches the sprite
		// back to "jalan" and resumes the swim to its stored target. Both near-side cases use 500,
		// so "kanan" at x = 100 gives 400 and dur = 8 seconds.
		isPlaying = false;
		if(arahIkan4 == "kiri")
		{
			if(temp4.transform.position.x >= 0)
			{
				panjang = 800 - (400-(temp4.transform.position.x));
			}
			else{
				panjang = 500 - Mathf.Abs(temp4.transform.position.x);
			}
		}
		else{
			if(temp4.transform.position.x >= 0)
			{
				panjang = 500 - Mathf.Abs(temp4.transform.position.x);
			}
			else{
				panjang = 800 - (400-Mathf.Abs(temp4.transform.position.x));
			}
		}
		
		dur = panjang / 50;
		((PackedSprite)temp4.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
		
		kp4 = AnimatePosition.Do(temp4.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan4, saveYIkan4,860), EZAnimation.linear,dur,0,null, lagiIkan4);
		urut = 20;
	}
	
	public void joget1 (EZAnimation anim) {
		((PackedSprite)temp4.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim3");
		urutHipHop = 1;
	}

	public void joget2_2 () {
		// Same resume as joget1_2, for fish 9 after its "anim3".
		isPlaying = false;
		if(arahIkan9 == "kiri")
		{
			if(temp9.transform.position.x >= 0)
			{
				panjang = 800 - (400-(temp9.transform.position.x));
			}
			else{
				panjang = 500 - Mathf.Abs(temp9.transform.position.x);
			}
		}
		else{
			if(temp9.transform.position.x >= 0)
			{
				panjang = 500 - Mathf.Abs(temp9.transform.position.x);
			}
			else{
				panjang = 800 - (400-Mathf.Abs(temp9.transform.position.x));
			}
		}
		
		dur = panjang / 50;
		((PackedSprite)temp9.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
		
		kp9 = AnimatePosition.Do(temp9.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan9, saveYIkan9,860), EZAnimation.linear,dur,0,null, lagiIkan9);
		urut = 20;
	}
	
	public void joget2 (EZAnimation anim) {
		((PackedSprite)temp9.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim3");
		urutHipHop = 2;
	}
	
	public void joget3_2 () {
		// Same resume as joget1_2, for fish 14 after its "anim3".
		isPlaying = false;
		if(arahIkan14 == "kiri")
		{
			if(temp14.transform.position.x >= 0)
			{
				panjang = 800 - (400-(temp14.transform.position.x));
			}
			else{
				panjang = 500 - Mathf.Abs(temp14.transform.position.x);
			}
		}
		else{
			if(temp14.transform.position.x >= 0)
			{
				panjang = 500 - Mathf.Abs(temp14.transform.position.x);
			}
			else{
				panjang = 800 - (400-Mathf.Abs(temp14.transform.position.x));
			}
		}
		
		dur = panjang / 50;
		((PackedSprite)temp14.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("jalan");
		
		kp14 = AnimatePosition.Do(temp14.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(saveXIkan14, saveYIkan14,860), EZAnimation.linear,dur,0,null, lagiIkan14);
		urut = 20;
	}
	
	public void joget3 (EZAnimation anim) {
		((PackedSprite)temp14.GetComponentInChildren(typeof(PackedSprite))).PlayAnim("anim3");
		urutHipHop = 3;
	}
	
	void penyemangat()
	{
		// Fired by the 20-second timer; PlayComment skips it while another comment is playing.
		PlayComment("semangat", 0);
	}
	
	void PlaySFX(int index, float delay)
	{
		// Replaces the clip on the single shared effect source, so a new effect cuts off the
		// previous one. The index must lie within sfx_list, and every call here passes a delay of
		// 0.
		sfx_GAquarium.audio.clip = sfx_list[index];
		sfx_GAquarium.Play((ulong)delay);
	}
	
	void PlayComment(string tipeKomen, float delay)
	{
		// Stays -1 for any type string not handled below, which would throw
		// IndexOutOfRangeException on the clip arrays. Only the four handled types are passed in
		// this class.
		int index = -1;
		
		// Every type except "semangat" interrupts the current comment, while "semangat" plays only
		// when the comment source is silent. If gameLang is neither "Indo" nor "Eng", nothing
		// plays, but komenSekarang still changes.
		if (tipeKomen != "semangat"
			|| (gameLang == "Indo" && komentar_GAquarium.isPlaying==false)
			|| (gameLang == "Eng" && komentar_GAquarium.isPlaying==false))
		{
			// Recorded so that OnGUI can tell whether the intro is the comment being played.
			komenSekarang = tipeKomen;
			
			if(tipeKomen == "penjelasan")
			{
				index = 0;
			}
			
			else if(tipeKomen == "animIkan")
			{
				// Random.Range excludes its upper bound, so the types map to clips 0, 1-2, 3-4 and
				// 5-6.
				index = Random.Range(1,3);
			}
			
			else if(tipeKomen == "semangat")
			{
				index = Random.Range(3,5);
			}
			
			else if(tipeKomen == "keluar")
			{
				index = Random.Range(5,7);
			}
			
			if(gameLang == "Indo")
			{
				komentar_GAquarium.audio.clip = komentar_listIndo[index];
				komentar_GAquarium.Play((ulong)delay);
			}
			
			else if(gameLang == "Eng")
			{
				komentar_GAquarium.audio.clip = komentar_listEng[index];
				komentar_GAquarium.Play((ulong)delay);
			}
		}
	}
	
	void klikUI(IUIObject obj) {
        // Only raises the flag and shows the overlay; Update's urutUI case 0 performs the actual
        // exit on its next run.
        classUI.isCallUIBack = true;
		UIKotakTransparan.Hide(false);
    }
	
	void OnGUI() {
		// On any mouse event the intro comment is cut short and the idle timer restarts. As a
		// result "semangat" plays only after 20 seconds without mouse input.
		Event e = Event.current;
		
		if (e.isMouse) {
			if(komentar_GAquarium.isPlaying && komenSekarang == "penjelasan")
			{
				komentar_GAquarium.Stop();
			}
			CancelInvoke("penyemangat");
			InvokeRepeating("penyemangat", 20, 20);
		}
	}
}
