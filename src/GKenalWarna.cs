/*
 * Runs a colour-the-picture game on top of Unity. Start finds ten picture buttons and shuffles
 * their order, hooks up ten ink buttons, and spawns 80 dot buttons off screen. initGame then
 * places the dots that the current picture uses, with coordinates built in aturPosisiDot. The
 * player picks an ink through GantiWarna and colours dots through Menggambar, which counts a dot
 * only the first time it is painted. Update drives two integer state machines each frame: urutUI
 * handles leaving to the loading scene, and MainUrut steps through the instruction clip, drawing,
 * an 80 percent completion check, automatic filling of the rest, and a chain of comment clips
 * before moving to the next picture. Most steps wait for audioSourceKomentar to fall silent, a
 * mouse press cuts the current clip short, and the CallIdle coroutine plays a reminder after about
 * eleven silent ticks.
 */
using UnityEngine;
using System.Collections;
 
using System.Collections.Generic;
public class GKenalWarna : MonoBehaviour
{
	/// <summary>
	/// Position in the shuffled order arrSoal, not a picture number. The picture shown is
	/// arrSoal[crrSoal], and crrSoal wraps back to 0 after the tenth round.
	/// </summary>
	int crrSoal;
	/// <summary>
	/// Depth given to every dot. Idle dots sit at 890, hidden ones at (-900,-900,890), and a
	/// painted dot is moved to zButtonDot-2, that is 888.
	/// </summary>
	float zButtonDot = 890f;
	/// <summary>
	/// Loop bound for the ink buttons. It must not exceed the length of buttonTintaWarna, because
	/// the ink index doubles as the colour code stored in warnaDot and the frame shown on a dot.
	/// </summary>
	int maxButtonTinta = 10;	
	/// <summary>
	/// Filled by name lookup in Start, so anything assigned in the inspector is overwritten.
	/// </summary>
	public UIButton[] buttonTintaWarna= new UIButton[10];	// Buat menampung semua Tombol Tinta Warna, 10 = 10 buah tombol Tinta 
	
	/// <summary>
	/// Loop bound for buttonSoal and the wrap point for crrSoal in state 250.
	/// </summary>
	int maxbuttonSoal = 10;
	/// <summary>
	/// Also filled by name lookup in Start ("soal0" to "soal9"), replacing inspector assignments.
	/// </summary>
	public UIButton[] buttonSoal= new UIButton[10];	// Buat menampung semua button Soal, 10 = 10 buah tombol Soal 
	/// <summary>
	/// Starts as 0..9 in Start and is then permuted only by swaps, so it always holds each picture
	/// index exactly once.
	/// </summary>
	int[] arrSoal = new int[10];												   //menampung randomnya soal
	
	/// <summary>
	/// Number of dot objects instantiated. Every layout in aturPosisiDot must set bykBtDotYgDiPakai
	/// at or below this; the apple layout uses all 80.
	/// </summary>
	int maxButtonDot = 80;
	/// <summary>
	/// Replaced in Start by fresh instances of the MaxiDot prefab.
	/// </summary>
	public UIButtonMaxi[] btDotMaxi = new UIButtonMaxi[80];		// Buat menampung semua Tombol Maxi, 80 = 80 buah tombol Maxi
	/// <summary>
	/// Target x per dot for the current picture. Slots the picture does not use stay at -900 after
	/// aturPosisiDot.
	/// </summary>
	float[] xButtonDot = new float[80];										//menampung semua x dari titik button
	float[] yButtonDot = new float[80];										//menampung semua y dari titik button
	/// <summary>
	/// How many leading dots the current picture uses. It is set only inside aturPosisiDot and is
	/// the loop bound for placing dots, for the completion percentage and for the final fill.
	/// </summary>
	int bykBtDotYgDiPakai;
	/// <summary>
	/// 10 marks a dot not yet painted, and 0 to 9 is the ink index last painted on it.
	/// aturPosisiDot resets all 80 slots to 10.
	/// </summary>
	int[] warnaDot = new int[80];											// Untuk menampung warna semua dot. 80 = 80 buah dot.
	
	/// <summary>
	/// Also the Resources folder prefix, so the dot prefab is loaded from "GKenalWarna/MaxiDot".
	/// </summary>
	string namaGame = "GKenalWarna";
	
	/// <summary>
	/// Compared with "indo" and "eng" in PlayComment to choose the clip list. Start overwrites it
	/// with the lowercased language taken from classUI.
	/// </summary>
	string GameLang = "indo";
	/// <summary>
	/// Ink index applied by Menggambar and by the final fill. initGame resets it to 9, so painting
	/// before any ink is chosen uses colour 9.
	/// </summary>
	int currentWarnaUser;													//menampung Warna apa yang dipilih user 
	/// <summary>
	/// -5, set by initGame, means no dot; Menggambar does nothing while this is negative.
	/// </summary>
	public int triggeredOnThisDot;											//menampung index dot yang terpencet
	/// <summary>
	/// Set true only when state 100 hands control to the player. initGame and the exit path in
	/// Update set it back to false.
	/// </summary>
	public bool boleMasukTrigger;											//buat mastiin kalo klikan masuk ke dot yang didefenisikan, harus dapet dari isikolotrigger bool
	/// <summary>
	/// Main game state code advanced by Update: 80 intro, 100 wait for the intro, 110 drawing, 120
	/// auto-fill, 130 to 200 the comment chain, 250 next picture. -5 matches no case and halts the
	/// loop.
	/// </summary>
	int MainUrut;
	/// <summary>
	/// Count of distinct used dots painted at least once; repainting an already coloured dot does
	/// not add to it.
	/// </summary>
	int jmlhDotTerisi;
	/// <summary>
	/// Recomputed only in state 110, as a percentage of bykBtDotYgDiPakai.
	/// </summary>
	float persenDotTerisi;
	/// <summary>
	/// Number of distinct colours in arrWarnaYgTerpakai after state 120, from 1 to 10.
	/// </summary>
	int countBykWarna;
	/// <summary>
	/// Distinct ink indices found in state 120, in first-seen dot order; -5 fills the unused slots
	/// after initGame.
	/// </summary>
	int[] arrWarnaYgTerpakai = new int[10];
	/// <summary>
	/// True after an ink is chosen and false again after a dot is painted. CallIdle uses it to pick
	/// which reminder to play.
	/// </summary>
	bool udPilihWarna;
	/// <summary>
	/// Silent ticks counted by CallIdle. Painting or a playing clip resets it to 0.
	/// </summary>
	int countIdlePoint;
	/// <summary>
	/// Indexed 0 to 34 by PlayComment. The English list below must follow the same index layout,
	/// since the same index is used for both.
	/// </summary>
	public AudioClip[] commentListIndo = new AudioClip[35];
	public AudioClip[] commentListEng = new AudioClip[35];
	public AudioSource audioSourceKomentar;
	/// <summary>
	/// Index into arrWarnaYgTerpakai of the colour being spoken in states 160 to 180.
	/// </summary>
	int currSpeakColor;
	/// <summary>
	/// Mouse state sampled at the end of each Update, used to cut a playing clip short.
	/// </summary>
	bool adaButtonDown;
	
	//UI.cs
	private UI classUI=new UI();	
	public UIButton UIBawah;
	/// <summary>
	/// Exit state code: 0 polls for the back request, 5 waits for the goodbye clip, and -5 matches
	/// no case so nothing further happens.
	/// </summary>
	int urutUI;
	public UIButton UIKotakTransparan;	
	/// <summary>
	/// Five panels that Start hides at launch.
	/// </summary>
	public UIButton[] userInterface= new UIButton[5];
	
	// Use this for initialization
	void  Start (){			
		// Hides the overlay and the five panels first. The bottom button is then wired to klikUI,
		// so a press raises the back flag that Update state 0 polls.
		urutUI = 0;
		UIKotakTransparan.Hide(true);
		for (int i = 0; i < 5; i++) {
			userInterface[i].Hide(true);
		}
		
		// Cleared so that a back request left over from before does not exit this scene on the
		// first frame.
		classUI.isCallUIBack = false;
		UIBawah.SetValueChangedDelegate(klikUI);
		GameLang = classUI.gameLanguage;
		// Lowercased because PlayComment compares only against the lowercase strings "indo" and
		// "eng".
		GameLang = GameLang.ToLowerInvariant();
		
		//Buat Load Nama Button Terhadap arrSoal[crrSoal].
		crrSoal = 0;
		// Picture buttons are looked up by the names "soal0" to "soal9" and hidden; initGame shows
		// one at a time. GameObject.Find returns null for a missing name, so each named object
		// must exist in the scene.
		string bt = string.Empty;
		for (int i = 0; i < maxbuttonSoal; i++)
		{
			bt = "soal" + i.ToString();
			buttonSoal[i] = GameObject.Find(bt).GetComponent<UIButton>();
			buttonSoal[i].Hide(true);
			// Identity fill that the shuffle below permutes.
			arrSoal[i] = i;
		}
		
		//buat ngerandomin posisi soal yang keluar
		bt = string.Empty;
		int randomTemp = 0;
		// Each pass swaps two random slots; Random.Range with ints excludes the upper bound, so
		// both picks are 0..9. When rand1 equals rand2 the pass changes nothing. The same loop
		// wires "Kotak0" to "Kotak9" to GantiWarna, so each button's index is its colour code.
		for(int i = 0; i < maxButtonTinta; i++)
		{
			int rand1 = UnityEngine.Random.Range(0,10);
			int rand2 = UnityEngine.Random.Range(0,10);
			randomTemp = arrSoal[rand1];
			arrSoal[rand1] = arrSoal[rand2];
			arrSoal[rand2] = randomTemp;
			bt = "Kotak" + i.ToString();
			buttonTintaWarna[i] = GameObject.Find(bt).GetComponent<UIButton>();
			buttonTintaWarna[i].AddValueChangedDelegate(GantiWarna);	
		}
		
		//load Dot Button Maxinya.
		for (int i = 0; i < maxButtonDot; i++)
		{
			// Creates the 80 dots off screen at (-900,-900) showing frame 10, the unpainted frame
			// that matches warnaDot's value 10. Each dot is renamed "MaxiDot" plus its index.
			btDotMaxi[i] = Instantiate(Resources.Load(namaGame + "/MaxiDot", typeof(UIButtonMaxi)),new Vector3 (-900f, -900f, zButtonDot), Quaternion.identity) as UIButtonMaxi;
			btDotMaxi[i].name = "MaxiDot" + i.ToString();
			btDotMaxi[i].gotoAndStop(10);
		}
		// Lays out the first picture, arrSoal[0], which needs crrSoal already at 0.
		initGame();	
		
		// 80 makes the first Update play the instruction clip; later rounds return to 100 and skip
		// it.
		MainUrut = 80;
	}
	
	/// <summary>
	/// Prepares one round for picture arrSoal[crrSoal]: hides all dots, rebuilds the layout, shows
	/// the picture button and the used dots, and clears per-round counters. Called from Start and
	/// from state 250, and it must run after crrSoal has been advanced.
	/// </summary>
	void initGame (){
		// Cleared until state 100 re-enables it after the round starts.
		boleMasukTrigger =false;
		
		//Reset posisi semua dot.
		for (int i = 0; i < maxButtonDot; i++){	
			// All 80 dots go off screen first, so when a smaller layout follows a larger one the
			// extra dots do not linger.
			btDotMaxi[i].transform.position = new Vector3(-900f, -900f, zButtonDot);
		}
		
		//Reset posisi dot Sesuai ama arrSoal[crrSoal].
		aturPosisiDot(arrSoal[crrSoal]);	
				
		//Nampilin Button Soal sesuai dengan arrSoal[crrSoal].						
		buttonSoal[arrSoal[crrSoal]].Hide(false);
		
		//Pindahin dot yang dipakai ke posisinya.
		for(int i = 0 ; i < bykBtDotYgDiPakai ; i++)
		{
			// Only the first bykBtDotYgDiPakai dots move on screen at depth 890. Their frame goes
			// back to unpainted 10, so the previous round's colours vanish.
			btDotMaxi[i].transform.position = new Vector3(xButtonDot[i],yButtonDot[i],zButtonDot);
			btDotMaxi[i].gotoAndStop(10);
		}
		
		//Reset semua arrWarnaYgTerpakai isi nya jadi -5.
		for(int i = 0 ; i < 10 ; i++){
			// -5 cannot equal any colour index, so leftover entries never match during the
			// distinct-colour search in state 120.
			arrWarnaYgTerpakai[i] = -5;
		}
		
		// Completion counters and the user's ink restart for the new picture.
		jmlhDotTerisi = 0;
		persenDotTerisi = 0;
		currentWarnaUser = 9;
		triggeredOnThisDot = -5;
		// false makes the idle reminder "no-respon" until an ink is picked.
		udPilihWarna = false;
		countIdlePoint = 0;
	}
	
	/// <summary>
	/// Resets dot i to the unpainted frame 10 once the current frame has finished rendering.
	/// </summary>
	IEnumerator SetFrame(int i){
		yield return new WaitForEndOfFrame();
		btDotMaxi[i].gotoAndStop(10);
	}
	
	/// <summary>
	/// Writes dot coordinates for one picture into xButtonDot and yButtonDot, and sets
	/// bykBtDotYgDiPakai to the number of leading slots used. Most layouts are built row by row: a
	/// row's first dot is offset from a dot in the row above, and each following dot adds a fixed
	/// step to its left neighbour's x while copying the row's y. Pictures 5 and 6 instead place
	/// dots on concentric circles or ellipses.
	/// </summary>
	void aturPosisiDot(int currentSoal){
		// Every slot is first parked at (-900,-900) and marked unpainted (10), so positions and
		// colours from the previous picture cannot leak into this one.
		for(int i = 0 ; i < maxButtonDot; i++){
			xButtonDot[i] = -900;
			yButtonDot[i] = -900;
			warnaDot[i] = 10;
		}
		// Cases 0 to 9 cover every value arrSoal can hold, so bykBtDotYgDiPakai is always set to a
		// positive count.
		switch(currentSoal){
			case 0: //Atur posisi dots untuk buah durian
				// Worked example: dot0 is at (-114,227), then dot1 (-144,199), dot2 (-114,199) and
				// dot3 (-84,199). The next row starts 30 left of dot1 and 28 lower, at (-174,171).
				xButtonDot[0] = -114f;
				yButtonDot[0] = 227f;
				
				xButtonDot[1] = (xButtonDot[0])-30;
				yButtonDot[1] = (yButtonDot[0])-28;
				xButtonDot[2] = (xButtonDot[1])+30;
				yButtonDot[2] = yButtonDot[1];
				xButtonDot[3] = (xButtonDot[2])+30;
				yButtonDot[3] = yButtonDot[1];
				
				xButtonDot[4] = xButtonDot[1]-30;
				yButtonDot[4] = yButtonDot[1]-28;
				xButtonDot[5] = xButtonDot[4]+30;
				yButtonDot[5] = yButtonDot[4];
				xButtonDot[6] = xButtonDot[5]+30;
				yButtonDot[6] = yButtonDot[4];
				xButtonDot[7] = xButtonDot[6]+30;
				yButtonDot[7] = yButtonDot[4];
				xButtonDot[8] = xButtonDot[7]+30;
				yButtonDot[8] = yButtonDot[4];
				
				// Rows widen by starting further left of a dot in the row above. Here dot9 =
				// dot4.x - 50 = -224, giving eight dots from -224 to -14 at y 143.
				xButtonDot[9] = xButtonDot[4]-50;
				yButtonDot[9] = yButtonDot[4]-28;
				xButtonDot[10] = xButtonDot[9]+30;
				yButtonDot[10] = yButtonDot[9];
				xButtonDot[11] = xButtonDot[10]+30;
				yButtonDot[11] = yButtonDot[9];
				xButtonDot[12] = xButtonDot[11]+30;
				yButtonDot[12] = yButtonDot[9];
				xButtonDot[13] = xButtonDot[12]+30;
				yButtonDot[13] = yButtonDot[9];
				xButtonDot[14] = xButtonDot[13]+30;
				yButtonDot[14] = yButtonDot[9];
				xButtonDot[15] = xButtonDot[14]+30;
				yButtonDot[15] = yButtonDot[9];
				xButtonDot[16] = xButtonDot[15]+30;
				yButtonDot[16] = yButtonDot[9];
				
				xButtonDot[17] = xButtonDot[10]-60;
				yButtonDot[17] = yButtonDot[10]-28;
				xButtonDot[18] = xButtonDot[17]+30;
				yButtonDot[18] = yButtonDot[17];
				xButtonDot[19] = xButtonDot[18]+30;
				yButtonDot[19] = yButtonDot[17];
				xButtonDot[20] = xButtonDot[19]+30;
				yButtonDot[20] = yButtonDot[17];
				xButtonDot[21] = xButtonDot[20]+30;
				yButtonDot[21] = yButtonDot[17];
				xButtonDot[22] = xButtonDot[21]+30;
				yButtonDot[22] = yButtonDot[17];
				xButtonDot[23] = xButtonDot[22]+30;
				yButtonDot[23] = yButtonDot[17];
				xButtonDot[24] = xButtonDot[23]+30;
				yButtonDot[24] = yButtonDot[17];
				xButtonDot[25] = xButtonDot[24]+30;
				yButtonDot[25] = yButtonDot[17];
				xButtonDot[26] = xButtonDot[25]+30;
				yButtonDot[26] = yButtonDot[17];
				
				xButtonDot[27] = xButtonDot[18]-35;
				yButtonDot[27] = yButtonDot[18]-28;
				xButtonDot[28] = xButtonDot[27]+30;
				yButtonDot[28] = yButtonDot[27];
				xButtonDot[29] = xButtonDot[28]+30;
				yButtonDot[29] = yButtonDot[27];
				xButtonDot[30] = xButtonDot[29]+30;
				yButtonDot[30] = yButtonDot[27];
				xButtonDot[31] = xButtonDot[30]+30;
				yButtonDot[31] = yButtonDot[27];
				xButtonDot[32] = xButtonDot[31]+30;
				yButtonDot[32] = yButtonDot[27];
				xButtonDot[33] = xButtonDot[32]+30;
				yButtonDot[33] = yButtonDot[27];
				xButtonDot[34] = xButtonDot[33]+30;
				yButtonDot[34] = yButtonDot[27];
				xButtonDot[35] = xButtonDot[34]+30;
				yButtonDot[35] = yButtonDot[27];
				xButtonDot[36] = xButtonDot[35]+30;
				yButtonDot[36] = yButtonDot[27];
				xButtonDot[37] = xButtonDot[36]+20;
				yButtonDot[37] = yButtonDot[27];
				
				xButtonDot[38] = xButtonDot[28]-30;
				yButtonDot[38] = yButtonDot[28]-28;
				xButtonDot[39] = xButtonDot[38]+30;
				yButtonDot[39] = yButtonDot[38];
				xButtonDot[40] = xButtonDot[39]+30;
				yButtonDot[40] = yButtonDot[38];
				xButtonDot[41] = xButtonDot[40]+30;
				yButtonDot[41] = yButtonDot[38];
				xButtonDot[42] = xButtonDot[41]+30;
				yButtonDot[42] = yButtonDot[38];
				xButtonDot[43] = xButtonDot[42]+30;
				yButtonDot[43] = yButtonDot[38];
				xButtonDot[44] = xButtonDot[43]+30;
				yButtonDot[44] = yButtonDot[38];
				xButtonDot[45] = xButtonDot[44]+30;
				yButtonDot[45] = yButtonDot[38];
				xButtonDot[46] = xButtonDot[45]+30;
				yButtonDot[46] = yButtonDot[38];
				xButtonDot[47] = xButtonDot[46]+30;
				yButtonDot[47] = yButtonDot[38];
				
				xButtonDot[48] = xButtonDot[39];
				yButtonDot[48] = yButtonDot[39]-28;
				xButtonDot[49] = xButtonDot[48]+30;
				yButtonDot[49] = yButtonDot[48];
				xButtonDot[50] = xButtonDot[49]+30;
				yButtonDot[50] = yButtonDot[48];
				xButtonDot[51] = xButtonDot[50]+30;
				yButtonDot[51] = yButtonDot[48];
				xButtonDot[52] = xButtonDot[51]+30;
				yButtonDot[52] = yButtonDot[48];
				xButtonDot[53] = xButtonDot[52]+30;
				yButtonDot[53] = yButtonDot[48];
				xButtonDot[54] = xButtonDot[53]+30;
				yButtonDot[54] = yButtonDot[48];
				xButtonDot[55] = xButtonDot[54]+30;
				yButtonDot[55] = yButtonDot[48];
				
				xButtonDot[56] = xButtonDot[49];
				yButtonDot[56] = yButtonDot[49]-28;
				xButtonDot[57] = xButtonDot[56]+30;
				yButtonDot[57] = yButtonDot[56];
				xButtonDot[58] = xButtonDot[57]+30;
				yButtonDot[58] = yButtonDot[56];
				xButtonDot[59] = xButtonDot[58]+30;
				yButtonDot[59] = yButtonDot[56];
				xButtonDot[60] = xButtonDot[59]+30;
				yButtonDot[60] = yButtonDot[56];
				xButtonDot[61] = xButtonDot[60]+35;
				yButtonDot[61] = yButtonDot[56];
				
				xButtonDot[62] = xButtonDot[57];
				yButtonDot[62] = yButtonDot[57]-28;
				xButtonDot[63] = xButtonDot[62]+30;
				yButtonDot[63] = yButtonDot[62];
				xButtonDot[64] = xButtonDot[63]+30;
				yButtonDot[64] = yButtonDot[62];
				xButtonDot[65] = xButtonDot[64]+35;
				yButtonDot[65] = yButtonDot[62];
				
				xButtonDot[66] = xButtonDot[63]+5;
				yButtonDot[66] = yButtonDot[63]-28;
				xButtonDot[67] = xButtonDot[66]+35;
				yButtonDot[67] = yButtonDot[66];
				
				// The last dot uses the absolute x -115 and sits only 10 below dot67. The count 69
				// covers slots 0 to 68.
				xButtonDot[68] = -115;
				yButtonDot[68] = yButtonDot[67]-10;
				bykBtDotYgDiPakai = 69;
				break;
				
			case 1: // Atur posisi dots buah jeruk
				// Same row scheme, with a 16-pixel then a 20-pixel first drop. Row offsets vary
				// per row, and the 78 dots end at slot 77.
				xButtonDot[0] = -114f;
				yButtonDot[0] = 206f;
				
				xButtonDot[1] = (xButtonDot[0])-30;
				yButtonDot[1] = (yButtonDot[0])-16;
				xButtonDot[2] = (xButtonDot[1])+30;
				yButtonDot[2] = yButtonDot[1];
				xButtonDot[3] = (xButtonDot[2])+30;
				yButtonDot[3] = yButtonDot[1];
				
				xButtonDot[4] = xButtonDot[2]-70;
				yButtonDot[4] = yButtonDot[2]-20;
				xButtonDot[5] = xButtonDot[4]+30;
				yButtonDot[5] = yButtonDot[4];
				xButtonDot[6] = xButtonDot[5]+30;
				yButtonDot[6] = yButtonDot[4];
				xButtonDot[7] = xButtonDot[6]+30;
				yButtonDot[7] = yButtonDot[4];
				xButtonDot[8] = xButtonDot[7]+30;
				yButtonDot[8] = yButtonDot[4];
				xButtonDot[9] = xButtonDot[8]+30;
				yButtonDot[9] = yButtonDot[4];
				
				xButtonDot[10] = xButtonDot[5]-70;
				yButtonDot[10] = yButtonDot[5]-28;
				xButtonDot[11] = xButtonDot[10]+30;
				yButtonDot[11] = yButtonDot[10];
				xButtonDot[12] = xButtonDot[11]+30;
				yButtonDot[12] = yButtonDot[10];
				xButtonDot[13] = xButtonDot[12]+30;
				yButtonDot[13] = yButtonDot[10];
				xButtonDot[14] = xButtonDot[13]+30;
				yButtonDot[14] = yButtonDot[10];
				xButtonDot[15] = xButtonDot[14]+30;
				yButtonDot[15] = yButtonDot[10];
				xButtonDot[16] = xButtonDot[15]+30;
				yButtonDot[16] = yButtonDot[10];
				xButtonDot[17] = xButtonDot[16]+30;
				yButtonDot[17] = yButtonDot[10];
				
				xButtonDot[18] = xButtonDot[11]-55;
				yButtonDot[18] = yButtonDot[11]-28;
				xButtonDot[19] = xButtonDot[18]+30;
				yButtonDot[19] = yButtonDot[18];
				xButtonDot[20] = xButtonDot[19]+30;
				yButtonDot[20] = yButtonDot[18];
				xButtonDot[21] = xButtonDot[20]+30;
				yButtonDot[21] = yButtonDot[18];
				xButtonDot[22] = xButtonDot[21]+30;
				yButtonDot[22] = yButtonDot[18];
				xButtonDot[23] = xButtonDot[22]+30;
				yButtonDot[23] = yButtonDot[18];
				xButtonDot[24] = xButtonDot[23]+30;
				yButtonDot[24] = yButtonDot[18];
				xButtonDot[25] = xButtonDot[24]+30;
				yButtonDot[25] = yButtonDot[18];
				xButtonDot[26] = xButtonDot[25]+30;
				yButtonDot[26] = yButtonDot[18];
				xButtonDot[27] = xButtonDot[26]+30;
				yButtonDot[27] = yButtonDot[18];
				
				xButtonDot[28] = xButtonDot[19]-30;
				yButtonDot[28] = yButtonDot[19]-28;
				xButtonDot[29] = xButtonDot[28]+30;
				yButtonDot[29] = yButtonDot[28];
				xButtonDot[30] = xButtonDot[29]+30;
				yButtonDot[30] = yButtonDot[28];
				xButtonDot[31] = xButtonDot[30]+30;
				yButtonDot[31] = yButtonDot[28];
				xButtonDot[32] = xButtonDot[31]+30;
				yButtonDot[32] = yButtonDot[28];
				xButtonDot[33] = xButtonDot[32]+30;
				yButtonDot[33] = yButtonDot[28];
				xButtonDot[34] = xButtonDot[33]+30;
				yButtonDot[34] = yButtonDot[28];
				xButtonDot[35] = xButtonDot[34]+30;
				yButtonDot[35] = yButtonDot[28];
				xButtonDot[36] = xButtonDot[35]+30;
				yButtonDot[36] = yButtonDot[28];
				xButtonDot[37] = xButtonDot[36]+30;
				yButtonDot[37] = yButtonDot[28];
				
				xButtonDot[38] = xButtonDot[29]-10;
				yButtonDot[38] = yButtonDot[29]-28;
				xButtonDot[39] = xButtonDot[38]+30;
				yButtonDot[39] = yButtonDot[38];
				xButtonDot[40] = xButtonDot[39]+30;
				yButtonDot[40] = yButtonDot[38];
				xButtonDot[41] = xButtonDot[40]+30;
				yButtonDot[41] = yButtonDot[38];
				xButtonDot[42] = xButtonDot[41]+30;
				yButtonDot[42] = yButtonDot[38];
				xButtonDot[43] = xButtonDot[42]+30;
				yButtonDot[43] = yButtonDot[38];
				xButtonDot[44] = xButtonDot[43]+30;
				yButtonDot[44] = yButtonDot[38];
				xButtonDot[45] = xButtonDot[44]+30;
				yButtonDot[45] = yButtonDot[38];
				xButtonDot[46] = xButtonDot[45]+30;
				yButtonDot[46] = yButtonDot[38];
				
				xButtonDot[47] = xButtonDot[39]-30;
				yButtonDot[47] = yButtonDot[39]-28;
				xButtonDot[48] = xButtonDot[47]+30;
				yButtonDot[48] = yButtonDot[47];
				xButtonDot[49] = xButtonDot[48]+30;
				yButtonDot[49] = yButtonDot[47];
				xButtonDot[50] = xButtonDot[49]+30;
				yButtonDot[50] = yButtonDot[47];
				xButtonDot[51] = xButtonDot[50]+30;
				yButtonDot[51] = yButtonDot[47];
				xButtonDot[52] = xButtonDot[51]+30;
				yButtonDot[52] = yButtonDot[47];
				xButtonDot[53] = xButtonDot[52]+30;
				yButtonDot[53] = yButtonDot[47];
				xButtonDot[54] = xButtonDot[53]+30;
				yButtonDot[54] = yButtonDot[47];
				xButtonDot[55] = xButtonDot[54]+30;
				yButtonDot[55] = yButtonDot[47];
				
				xButtonDot[56] = xButtonDot[48]-15;
				yButtonDot[56] = yButtonDot[48]-28;
				xButtonDot[57] = xButtonDot[56]+30;
				yButtonDot[57] = yButtonDot[56];
				xButtonDot[58] = xButtonDot[57]+30;
				yButtonDot[58] = yButtonDot[56];
				xButtonDot[59] = xButtonDot[58]+30;
				yButtonDot[59] = yButtonDot[56];
				xButtonDot[60] = xButtonDot[59]+30;
				yButtonDot[60] = yButtonDot[56];
				xButtonDot[61] = xButtonDot[60]+30;
				yButtonDot[61] = yButtonDot[56];
				xButtonDot[62] = xButtonDot[61]+30;
				yButtonDot[62] = yButtonDot[56];
				xButtonDot[63] = xButtonDot[62]+30;
				yButtonDot[63] = yButtonDot[56];
				
				xButtonDot[64] = xButtonDot[57]-20;
				yButtonDot[64] = yButtonDot[57]-28;
				xButtonDot[65] = xButtonDot[64]+30;
				yButtonDot[65] = yButtonDot[64];
				xButtonDot[66] = xButtonDot[65]+30;
				yButtonDot[66] = yButtonDot[64];
				xButtonDot[67] = xButtonDot[66]+30;
				yButtonDot[67] = yButtonDot[64];
				xButtonDot[68] = xButtonDot[67]+30;
				yButtonDot[68] = yButtonDot[64];
				xButtonDot[69] = xButtonDot[68]+30;
				yButtonDot[69] = yButtonDot[64];
				xButtonDot[70] = xButtonDot[69]+30;
				yButtonDot[70] = yButtonDot[64];
				
				xButtonDot[71] = xButtonDot[65]-25;
				yButtonDot[71] = yButtonDot[65]-25;
				xButtonDot[72] = xButtonDot[71]+30;
				yButtonDot[72] = yButtonDot[71];
				xButtonDot[73] = xButtonDot[72]+30;
				yButtonDot[73] = yButtonDot[71];
				xButtonDot[74] = xButtonDot[73]+30;
				yButtonDot[74] = yButtonDot[71];
				xButtonDot[75] = xButtonDot[74]+30;
				yButtonDot[75] = yButtonDot[71];
				xButtonDot[76] = xButtonDot[75]+30;
				yButtonDot[76] = yButtonDot[71];
				xButtonDot[77] = xButtonDot[76]+30;
				yButtonDot[77] = yButtonDot[71];
				
				bykBtDotYgDiPakai = 78;
				break;
				
			case 2: // Atur posisi dots buah jambu
				// One top dot followed by rows of 3, 5, 6, 8, 9 and 11 dots, 43 in all.
				xButtonDot[0] = -114f;
				yButtonDot[0] = 174f;
				
				xButtonDot[1] = (xButtonDot[0])-30;
				yButtonDot[1] = yButtonDot[0]-31;
				xButtonDot[2] = (xButtonDot[1])+30;
				yButtonDot[2] = yButtonDot[1];
				xButtonDot[3] = (xButtonDot[2])+30;
				yButtonDot[3] = yButtonDot[1];
				
				xButtonDot[4] = xButtonDot[2]-60;
				yButtonDot[4] = yButtonDot[2]-31;
				xButtonDot[5] = xButtonDot[4]+30;
				yButtonDot[5] = yButtonDot[4];
				xButtonDot[6] = xButtonDot[5]+30;
				yButtonDot[6] = yButtonDot[4];
				xButtonDot[7] = xButtonDot[6]+30;
				yButtonDot[7] = yButtonDot[4];
				xButtonDot[8] = xButtonDot[7]+30;
				yButtonDot[8] = yButtonDot[4];
				
				xButtonDot[9] = xButtonDot[5]-40;
				yButtonDot[9] = yButtonDot[5]-31;
				xButtonDot[10] = xButtonDot[9]+30;
				yButtonDot[10] = yButtonDot[9];
				xButtonDot[11] = xButtonDot[10]+30;
				yButtonDot[11] = yButtonDot[9];
				xButtonDot[12] = xButtonDot[11]+30;
				yButtonDot[12] = yButtonDot[9];
				xButtonDot[13] = xButtonDot[12]+30;
				yButtonDot[13] = yButtonDot[9];
				xButtonDot[14] = xButtonDot[13]+30;
				yButtonDot[14] = yButtonDot[9];
				
				xButtonDot[15] = xButtonDot[10]-60;
				yButtonDot[15] = yButtonDot[10]-35;
				xButtonDot[16] = xButtonDot[15]+30;
				yButtonDot[16] = yButtonDot[15];
				xButtonDot[17] = xButtonDot[16]+30;
				yButtonDot[17] = yButtonDot[15];
				xButtonDot[18] = xButtonDot[17]+30;
				yButtonDot[18] = yButtonDot[15];
				xButtonDot[19] = xButtonDot[18]+30;
				yButtonDot[19] = yButtonDot[15];
				xButtonDot[20] = xButtonDot[19]+30;
				yButtonDot[20] = yButtonDot[15];
				xButtonDot[21] = xButtonDot[20]+30;
				yButtonDot[21] = yButtonDot[15];
				xButtonDot[22] = xButtonDot[21]+30;
				yButtonDot[22] = yButtonDot[15];
				
				xButtonDot[23] = xButtonDot[16]-50;
				yButtonDot[23] = yButtonDot[16]-35;
				xButtonDot[24] = xButtonDot[23]+30;
				yButtonDot[24] = yButtonDot[23];
				xButtonDot[25] = xButtonDot[24]+30;
				yButtonDot[25] = yButtonDot[23];
				xButtonDot[26] = xButtonDot[25]+30;
				yButtonDot[26] = yButtonDot[23];
				xButtonDot[27] = xButtonDot[26]+30;
				yButtonDot[27] = yButtonDot[23];
				xButtonDot[28] = xButtonDot[27]+30;
				yButtonDot[28] = yButtonDot[23];
				xButtonDot[29] = xButtonDot[28]+30;
				yButtonDot[29] = yButtonDot[23];
				xButtonDot[30] = xButtonDot[29]+30;
				yButtonDot[30] = yButtonDot[23];
				xButtonDot[31] = xButtonDot[30]+30;
				yButtonDot[31] = yButtonDot[23];
				
				xButtonDot[32] = xButtonDot[24]-58;
				yButtonDot[32] = yButtonDot[24]-32;
				xButtonDot[33] = xButtonDot[32]+30;
				yButtonDot[33] = yButtonDot[32];
				xButtonDot[34] = xButtonDot[33]+30;
				yButtonDot[34] = yButtonDot[32];
				xButtonDot[35] = xButtonDot[34]+30;
				yButtonDot[35] = yButtonDot[32];
				xButtonDot[36] = xButtonDot[35]+30;
				yButtonDot[36] = yButtonDot[32];
				xButtonDot[37] = xButtonDot[36]+30;
				yButtonDot[37] = yButtonDot[32];
				xButtonDot[38] = xButtonDot[37]+30;
				yButtonDot[38] = yButtonDot[32];
				xButtonDot[39] = xButtonDot[38]+30;
				yButtonDot[39] = yButtonDot[32];
				xButtonDot[40] = xButtonDot[39]+30;
				yButtonDot[40] = yButtonDot[32];
				xButtonDot[41] = xButtonDot[40]+30;
				yButtonDot[41] = yButtonDot[32];
				xButtonDot[42] = xButtonDot[41]+30;
				yButtonDot[42] = yButtonDot[32];
				
				bykBtDotYgDiPakai = 43;
				break;
				
			case 3: // Atur posisi dots buah kesemek
				// A plain grid: seven rows of eight dots 30 apart, so x runs from -215 to -5. Rows
				// are 35 lower each, except the last, which is 30 lower; y goes 181, 146, 111, 76,
				// 41, 6, -24, giving 56 dots.
				xButtonDot[0] = -215f;
				yButtonDot[0] = 181f;
				
				xButtonDot[1] = (xButtonDot[0])+30;
				yButtonDot[1] = yButtonDot[0];
				xButtonDot[2] = (xButtonDot[1])+30;
				yButtonDot[2] = yButtonDot[1];
				xButtonDot[3] = (xButtonDot[2])+30;
				yButtonDot[3] = yButtonDot[2];
				xButtonDot[4] = (xButtonDot[3])+30;
				yButtonDot[4] = yButtonDot[3];
				xButtonDot[5] = (xButtonDot[4])+30;
				yButtonDot[5] = yButtonDot[4];
				xButtonDot[6] = (xButtonDot[5])+30;
				yButtonDot[6] = yButtonDot[5];
				xButtonDot[7] = (xButtonDot[6])+30;
				yButtonDot[7] = yButtonDot[6];
				
				xButtonDot[8] = xButtonDot[0];
				yButtonDot[8] = (yButtonDot[0])-35;
				xButtonDot[9] = (xButtonDot[8])+30;
				yButtonDot[9] = yButtonDot[8];
				xButtonDot[10] = (xButtonDot[9])+30;
				yButtonDot[10] = yButtonDot[9];
				xButtonDot[11] = (xButtonDot[10])+30;
				yButtonDot[11] = yButtonDot[10];
				xButtonDot[12] = (xButtonDot[11])+30;
				yButtonDot[12] = yButtonDot[11];
				xButtonDot[13] = (xButtonDot[12])+30;
				yButtonDot[13] = yButtonDot[12];
				xButtonDot[14] = (xButtonDot[13])+30;
				yButtonDot[14] = yButtonDot[13];
				xButtonDot[15] = (xButtonDot[14])+30;
				yButtonDot[15] = yButtonDot[14];
				
				xButtonDot[16] = xButtonDot[8];
				yButtonDot[16] = (yButtonDot[8])-35;
				xButtonDot[17] = (xButtonDot[16])+30;
				yButtonDot[17] = yButtonDot[16];
				xButtonDot[18] = (xButtonDot[17])+30;
				yButtonDot[18] = yButtonDot[17];
				xButtonDot[19] = (xButtonDot[18])+30;
				yButtonDot[19] = yButtonDot[18];
				xButtonDot[20] = (xButtonDot[19])+30;
				yButtonDot[20] = yButtonDot[19];
				xButtonDot[21] = (xButtonDot[20])+30;
				yButtonDot[21] = yButtonDot[20];
				xButtonDot[22] = (xButtonDot[21])+30;
				yButtonDot[22] = yButtonDot[21];
				xButtonDot[23] = (xButtonDot[22])+30;
				yButtonDot[23] = yButtonDot[22];
				
				xButtonDot[24] = xButtonDot[16];
				yButtonDot[24] = (yButtonDot[16])-35;
				xButtonDot[25] = (xButtonDot[24])+30;
				yButtonDot[25] = yButtonDot[24];
				xButtonDot[26] = (xButtonDot[25])+30;
				yButtonDot[26] = yButtonDot[25];
				xButtonDot[27] = (xButtonDot[26])+30;
				yButtonDot[27] = yButtonDot[26];
				xButtonDot[28] = (xButtonDot[27])+30;
				yButtonDot[28] = yButtonDot[27];
				xButtonDot[29] = (xButtonDot[28])+30;
				yButtonDot[29] = yButtonDot[28];
				xButtonDot[30] = (xButtonDot[29])+30;
				yButtonDot[30] = yButtonDot[29];
				xButtonDot[31] = (xButtonDot[30])+30;
				yButtonDot[31] = yButtonDot[30];
				
				xButtonDot[32] = xButtonDot[24];
				yButtonDot[32] = (yButtonDot[24])-35;
				xButtonDot[33] = (xButtonDot[32])+30;
				yButtonDot[33] = yButtonDot[32];
				xButtonDot[34] = (xButtonDot[33])+30;
				yButtonDot[34] = yButtonDot[33];
				xButtonDot[35] = (xButtonDot[34])+30;
				yButtonDot[35] = yButtonDot[34];
				xButtonDot[36] = (xButtonDot[35])+30;
				yButtonDot[36] = yButtonDot[35];
				xButtonDot[37] = (xButtonDot[36])+30;
				yButtonDot[37] = yButtonDot[36];
				xButtonDot[38] = (xButtonDot[37])+30;
				yButtonDot[38] = yButtonDot[37];
				xButtonDot[39] = (xButtonDot[38])+30;
				yButtonDot[39] = yButtonDot[38];
				xButtonDot[40] = xButtonDot[32];
				yButtonDot[40] = (yButtonDot[32])-35;
				xButtonDot[41] = (xButtonDot[40])+30;
				yButtonDot[41] = yButtonDot[40];
				xButtonDot[42] = (xButtonDot[41])+30;
				yButtonDot[42] = yButtonDot[41];
				xButtonDot[43] = (xButtonDot[42])+30;
				yButtonDot[43] = yButtonDot[42];
				xButtonDot[44] = (xButtonDot[43])+30;
				yButtonDot[44] = yButtonDot[43];
				xButtonDot[45] = (xButtonDot[44])+30;
				yButtonDot[45] = yButtonDot[44];
				xButtonDot[46] = (xButtonDot[45])+30;
				yButtonDot[46] = yButtonDot[45];
				xButtonDot[47] = (xButtonDot[46])+30;
				yButtonDot[47] = yButtonDot[46];
				
				xButtonDot[48] = xButtonDot[40];
				yButtonDot[48] = (yButtonDot[40])-30;
				xButtonDot[49] = (xButtonDot[48])+30;
				yButtonDot[49] = yButtonDot[48];
				xButtonDot[50] = (xButtonDot[49])+30;
				yButtonDot[50] = yButtonDot[49];
				xButtonDot[51] = (xButtonDot[50])+30;
				yButtonDot[51] = yButtonDot[50];
				xButtonDot[52] = (xButtonDot[51])+30;
				yButtonDot[52] = yButtonDot[51];
				xButtonDot[53] = (xButtonDot[52])+30;
				yButtonDot[53] = yButtonDot[52];
				xButtonDot[54] = (xButtonDot[53])+30;
				yButtonDot[54] = yButtonDot[53];
				xButtonDot[55] = (xButtonDot[54])+30;
				yButtonDot[55] = yButtonDot[54];
				
				bykBtDotYgDiPakai = 56;
				break;
				
			case 4: // Atur posisi dots buah Apel	
				// Eight rows of ten dots. x steps by 35 with a final step of 25, so a row spans
				// -266 to 39. Rows drop 32, except the last, which drops 14. This is the only
				// layout that fills all 80 slots.
				xButtonDot[0] = -266f;
				yButtonDot[0] = 183f;
				
				xButtonDot[1] = (xButtonDot[0])+35;
				yButtonDot[1] = yButtonDot[0];
				xButtonDot[2] = (xButtonDot[1])+35;
				yButtonDot[2] = yButtonDot[1];
				xButtonDot[3] = (xButtonDot[2])+35;
				yButtonDot[3] = yButtonDot[2];
				xButtonDot[4] = (xButtonDot[3])+35;
				yButtonDot[4] = yButtonDot[3];
				xButtonDot[5] = (xButtonDot[4])+35;
				yButtonDot[5] = yButtonDot[4];
				xButtonDot[6] = (xButtonDot[5])+35;
				yButtonDot[6] = yButtonDot[5];
				xButtonDot[7] = (xButtonDot[6])+35;
				yButtonDot[7] = yButtonDot[6];
				xButtonDot[8] = (xButtonDot[7])+35;
				yButtonDot[8] = yButtonDot[7];
				xButtonDot[9] = (xButtonDot[8])+25;
				yButtonDot[9] = yButtonDot[8];
				
				xButtonDot[10] = (xButtonDot[0]);
				yButtonDot[10] = (yButtonDot[0])-32;
				xButtonDot[11] = (xButtonDot[10])+35;
				yButtonDot[11] = yButtonDot[10];
				xButtonDot[12] = (xButtonDot[11])+35;
				yButtonDot[12] = yButtonDot[11];
				xButtonDot[13] = (xButtonDot[12])+35;
				yButtonDot[13] = yButtonDot[12];
				xButtonDot[14] = (xButtonDot[13])+35;
				yButtonDot[14] = yButtonDot[13];
				xButtonDot[15] = (xButtonDot[14])+35;
				yButtonDot[15] = yButtonDot[14];
				xButtonDot[16] = (xButtonDot[15])+35;
				yButtonDot[16] = yButtonDot[15];
				xButtonDot[17] = (xButtonDot[16])+35;
				yButtonDot[17] = yButtonDot[16];
				xButtonDot[18] = (xButtonDot[17])+35;
				yButtonDot[18] = yButtonDot[17];
				xButtonDot[19] = (xButtonDot[18])+25;
				yButtonDot[19] = yButtonDot[18];
				
				xButtonDot[20] = (xButtonDot[10]);
				yButtonDot[20] = (yButtonDot[10])-32;
				xButtonDot[21] = (xButtonDot[20])+35;
				yButtonDot[21] = yButtonDot[20];
				xButtonDot[22] = (xButtonDot[21])+35;
				yButtonDot[22] = yButtonDot[21];
				xButtonDot[23] = (xButtonDot[22])+35;
				yButtonDot[23] = yButtonDot[22];
				xButtonDot[24] = (xButtonDot[23])+35;
				yButtonDot[24] = yButtonDot[23];
				xButtonDot[25] = (xButtonDot[24])+35;
				yButtonDot[25] = yButtonDot[24];
				xButtonDot[26] = (xButtonDot[25])+35;
				yButtonDot[26] = yButtonDot[25];
				xButtonDot[27] = (xButtonDot[26])+35;
				yButtonDot[27] = yButtonDot[26];
				xButtonDot[28] = (xButtonDot[27])+35;
				yButtonDot[28] = yButtonDot[27];
				xButtonDot[29] = (xButtonDot[28])+25;
				yButtonDot[29] = yButtonDot[28];
				
				xButtonDot[30] = (xButtonDot[20]);
				yButtonDot[30] = (yButtonDot[20])-32;
				xButtonDot[31] = (xButtonDot[30])+35;
				yButtonDot[31] = yButtonDot[30];
				xButtonDot[32] = (xButtonDot[31])+35;
				yButtonDot[32] = yButtonDot[31];
				xButtonDot[33] = (xButtonDot[32])+35;
				yButtonDot[33] = yButtonDot[32];
				xButtonDot[34] = (xButtonDot[33])+35;
				yButtonDot[34] = yButtonDot[33];
				xButtonDot[35] = (xButtonDot[34])+35;
				yButtonDot[35] = yButtonDot[34];
				xButtonDot[36] = (xButtonDot[35])+35;
				yButtonDot[36] = yButtonDot[35];
				xButtonDot[37] = (xButtonDot[36])+35;
				yButtonDot[37] = yButtonDot[36];
				xButtonDot[38] = (xButtonDot[37])+35;
				yButtonDot[38] = yButtonDot[37];
				xButtonDot[39] = (xButtonDot[38])+25;
				yButtonDot[39] = yButtonDot[38];
				
				xButtonDot[40] = (xButtonDot[30]);
				yButtonDot[40] = (yButtonDot[30])-32;
				xButtonDot[41] = (xButtonDot[40])+35;
				yButtonDot[41] = yButtonDot[40];
				xButtonDot[42] = (xButtonDot[41])+35;
				yButtonDot[42] = yButtonDot[41];
				xButtonDot[43] = (xButtonDot[42])+35;
				yButtonDot[43] = yButtonDot[42];
				xButtonDot[44] = (xButtonDot[43])+35;
				yButtonDot[44] = yButtonDot[43];
				xButtonDot[45] = (xButtonDot[44])+35;
				yButtonDot[45] = yButtonDot[44];
				xButtonDot[46] = (xButtonDot[45])+35;
				yButtonDot[46] = yButtonDot[45];
				xButtonDot[47] = (xButtonDot[46])+35;
				yButtonDot[47] = yButtonDot[46];
				xButtonDot[48] = (xButtonDot[47])+35;
				yButtonDot[48] = yButtonDot[47];
				xButtonDot[49] = (xButtonDot[48])+25;
				yButtonDot[49] = yButtonDot[48];
				
				xButtonDot[50] = (xButtonDot[40]);
				yButtonDot[50] = (yButtonDot[40])-32;
				xButtonDot[51] = (xButtonDot[50])+35;
				yButtonDot[51] = yButtonDot[50];
				xButtonDot[52] = (xButtonDot[51])+35;
				yButtonDot[52] = yButtonDot[51];
				xButtonDot[53] = (xButtonDot[52])+35;
				yButtonDot[53] = yButtonDot[52];
				xButtonDot[54] = (xButtonDot[53])+35;
				yButtonDot[54] = yButtonDot[53];
				xButtonDot[55] = (xButtonDot[54])+35;
				yButtonDot[55] = yButtonDot[54];
				xButtonDot[56] = (xButtonDot[55])+35;
				yButtonDot[56] = yButtonDot[55];
				xButtonDot[57] = (xButtonDot[56])+35;
				yButtonDot[57] = yButtonDot[56];
				xButtonDot[58] = (xButtonDot[57])+35;
				yButtonDot[58] = yButtonDot[57];
				xButtonDot[59] = (xButtonDot[58])+25;
				yButtonDot[59] = yButtonDot[58];
				
				xButtonDot[60] = (xButtonDot[50]);
				yButtonDot[60] = (yButtonDot[50])-32;
				xButtonDot[61] = (xButtonDot[60])+35;
				yButtonDot[61] = yButtonDot[60];
				xButtonDot[62] = (xButtonDot[61])+35;
				yButtonDot[62] = yButtonDot[61];
				xButtonDot[63] = (xButtonDot[62])+35;
				yButtonDot[63] = yButtonDot[62];
				xButtonDot[64] = (xButtonDot[63])+35;
				yButtonDot[64] = yButtonDot[63];
				xButtonDot[65] = (xButtonDot[64])+35;
				yButtonDot[65] = yButtonDot[64];
				xButtonDot[66] = (xButtonDot[65])+35;
				yButtonDot[66] = yButtonDot[65];
				xButtonDot[67] = (xButtonDot[66])+35;
				yButtonDot[67] = yButtonDot[66];
				xButtonDot[68] = (xButtonDot[67])+35;
				yButtonDot[68] = yButtonDot[67];
				xButtonDot[69] = (xButtonDot[68])+25;
				yButtonDot[69] = yButtonDot[68];
				
				xButtonDot[70] = (xButtonDot[60]);
				yButtonDot[70] = (yButtonDot[60])-14;
				xButtonDot[71] = (xButtonDot[70])+35;
				yButtonDot[71] = yButtonDot[70];
				xButtonDot[72] = (xButtonDot[71])+35;
				yButtonDot[72] = yButtonDot[71];
				xButtonDot[73] = (xButtonDot[72])+35;
				yButtonDot[73] = yButtonDot[72];
				xButtonDot[74] = (xButtonDot[73])+35;
				yButtonDot[74] = yButtonDot[73];
				xButtonDot[75] = (xButtonDot[74])+35;
				yButtonDot[75] = yButtonDot[74];
				xButtonDot[76] = (xButtonDot[75])+35;
				yButtonDot[76] = yButtonDot[75];
				xButtonDot[77] = (xButtonDot[76])+35;
				yButtonDot[77] = yButtonDot[76];
				xButtonDot[78] = (xButtonDot[77])+35;
				yButtonDot[78] = yButtonDot[77];
				xButtonDot[79] = (xButtonDot[78])+25;
				yButtonDot[79] = yButtonDot[78];
				
				bykBtDotYgDiPakai = 80;
				break;
				
			case 5:		//atur posisi dota untuk pemandangan pantai								
				//atur posisi untuk matahari
				bykBtDotYgDiPakai = 0;
				// Rings around (-115,80), with the angle in degrees converted to radians by
				// PI/180. 0..345 step 15 gives 24 dots, 10..350 step 20 gives 18, 0..330 step 30
				// gives 12, and 20, 95, 170, 245, 320 gives 5, for 59 in all. bykBtDotYgDiPakai
				// serves as both the write index and the final count.
				for(float i=0f; i<360f; i=i+15f){
					// Worked example: at 0 degrees the outer dot lands at (25,80), and at 90
					// degrees at (-115,222).
					xButtonDot[bykBtDotYgDiPakai] = 140*Mathf.Cos(i*Mathf.PI/180)+(-115);
					yButtonDot[bykBtDotYgDiPakai] = 142*Mathf.Sin(i*Mathf.PI/180)+80;
					bykBtDotYgDiPakai++;
				}
				for(float i=10f; i<=360f; i=i+20f){			
					xButtonDot[bykBtDotYgDiPakai] = 102*Mathf.Cos(i*Mathf.PI/180)+(-115);
					yButtonDot[bykBtDotYgDiPakai] = 104*Mathf.Sin(i*Mathf.PI/180)+80;
					bykBtDotYgDiPakai++;
				}
				for(float i=0f; i<360f; i=i+30f){			
					xButtonDot[bykBtDotYgDiPakai] = 62*Mathf.Cos(i*Mathf.PI/180)+(-115);
					yButtonDot[bykBtDotYgDiPakai] = 64*Mathf.Sin(i*Mathf.PI/180)+80;
					bykBtDotYgDiPakai++;
				}
				for(float i=20f; i<=360f; i=i+75f){
					xButtonDot[bykBtDotYgDiPakai] = 22*Mathf.Cos(i*Mathf.PI/180)+(-115);
					yButtonDot[bykBtDotYgDiPakai] = 24*Mathf.Sin(i*Mathf.PI/180)+80;
					bykBtDotYgDiPakai++;
				}
				break;
				
			case 6:		//atur posisi untuk mata																		
				bykBtDotYgDiPakai = 0;
				// Same ring scheme with flatter ellipses (x radius 145 down to 15, y radius 115
				// down to 8). Counts are 24 + 18 + 12 + 2 = 56; the last ring is just 0 and 180
				// degrees, at about (-100,80) and (-130,80).
				for(float i=0f; i<360f; i=i+15f){
					xButtonDot[bykBtDotYgDiPakai] = 145*Mathf.Cos(i*Mathf.PI/180)+(-115);
					yButtonDot[bykBtDotYgDiPakai] = 115*Mathf.Sin(i*Mathf.PI/180)+80;
					bykBtDotYgDiPakai++;
				}
				for(float i=10f; i<=360f; i=i+20f){		
					xButtonDot[bykBtDotYgDiPakai] = 110*Mathf.Cos(i*Mathf.PI/180)+(-115);
					yButtonDot[bykBtDotYgDiPakai] = 80*Mathf.Sin(i*Mathf.PI/180)+80;
					bykBtDotYgDiPakai++;
				}
				for(float i=0f; i<360f; i=i+30f){			
					xButtonDot[bykBtDotYgDiPakai] = 65*Mathf.Cos(i*Mathf.PI/180)+(-115);
					yButtonDot[bykBtDotYgDiPakai] = 45*Mathf.Sin(i*Mathf.PI/180)+80;
					bykBtDotYgDiPakai++;
				}
				for(float i=0f; i<360f; i=i+180f){
					xButtonDot[bykBtDotYgDiPakai] = 15*Mathf.Cos(i*Mathf.PI/180)+(-115);
					yButtonDot[bykBtDotYgDiPakai] = 8*Mathf.Sin(i*Mathf.PI/180)+80;
					bykBtDotYgDiPakai++;
				}
				break;
				
			case 7: // Atur posisi dots untuk wajah boneka
				// Rows step by 40 or 45. Many dots take their y from a row start minus 25, so rows
				// are staggered rather than flat; 40 dots.
				xButtonDot[0] = -115f;
				yButtonDot[0] = 223f;
				
				xButtonDot[1] = (xButtonDot[0])-40;
				yButtonDot[1] = (yButtonDot[0])-18;
				xButtonDot[2] = (xButtonDot[1])+40;
				yButtonDot[2] = yButtonDot[1]-22;
				xButtonDot[3] = (xButtonDot[2])+40;
				yButtonDot[3] = yButtonDot[1];
				
				xButtonDot[4] = xButtonDot[1]-40;
				yButtonDot[4] = yButtonDot[1]-18;
				xButtonDot[5] = xButtonDot[4]+40;
				yButtonDot[5] = yButtonDot[4]-25;
				xButtonDot[6] = xButtonDot[5]+40;
				yButtonDot[6] = yButtonDot[4]-25;
				xButtonDot[7] = xButtonDot[6]+40;
				yButtonDot[7] = yButtonDot[4]-25;
				xButtonDot[8] = xButtonDot[7]+40;
				yButtonDot[8] = yButtonDot[4];
				
				xButtonDot[9] = xButtonDot[4]-20;
				yButtonDot[9] = yButtonDot[4]-18;
				xButtonDot[10] = xButtonDot[9]+40;
				yButtonDot[10] = yButtonDot[9]-25;
				xButtonDot[11] = xButtonDot[10]+40;
				yButtonDot[11] = yButtonDot[9]-25;
				xButtonDot[12] = xButtonDot[11]+40;
				yButtonDot[12] = yButtonDot[9]-25;
				xButtonDot[13] = xButtonDot[12]+40;
				yButtonDot[13] = yButtonDot[9]-25;
				xButtonDot[14] = xButtonDot[13]+40;
				yButtonDot[14] = yButtonDot[9];
				
				xButtonDot[15] = xButtonDot[9];
				yButtonDot[15] = yButtonDot[9]-30;
				xButtonDot[16] = xButtonDot[15]+40;
				yButtonDot[16] = yButtonDot[15]-25;
				xButtonDot[17] = xButtonDot[16]+40;
				yButtonDot[17] = yButtonDot[15]-25;
				xButtonDot[18] = xButtonDot[17]+40;
				yButtonDot[18] = yButtonDot[15]-25;
				xButtonDot[19] = xButtonDot[18]+40;
				yButtonDot[19] = yButtonDot[15]-25;
				
				xButtonDot[20] = xButtonDot[14];
				yButtonDot[20] = yButtonDot[14]-30;
				xButtonDot[21] = xButtonDot[15]+10;
				yButtonDot[21] = yButtonDot[15]-30;
				xButtonDot[22] = xButtonDot[21]+45;
				yButtonDot[22] = yButtonDot[21]-25;
				xButtonDot[23] = xButtonDot[22]+45;
				yButtonDot[23] = yButtonDot[21]-25;
				xButtonDot[24] = xButtonDot[23]+45;
				yButtonDot[24] = yButtonDot[21]-25;
				
				xButtonDot[25] = xButtonDot[20]-10;
				yButtonDot[25] = yButtonDot[20]-30;
				xButtonDot[26] = xButtonDot[21]+20;
				yButtonDot[26] = yButtonDot[21]-30;
				xButtonDot[27] = xButtonDot[26]+45;
				yButtonDot[27] = yButtonDot[26]-25;
				xButtonDot[28] = xButtonDot[27]+45;
				yButtonDot[28] = yButtonDot[26]-25;
				
				xButtonDot[29] = xButtonDot[25]-20;
				yButtonDot[29] = yButtonDot[25]-30;
				xButtonDot[30] = xButtonDot[26]+20;
				yButtonDot[30] = yButtonDot[26]-30;
				xButtonDot[31] = xButtonDot[30]+10;
				yButtonDot[31] = yButtonDot[30]-25;
				xButtonDot[32] = xButtonDot[31]+45;
				yButtonDot[32] = yButtonDot[30]-25;
				
				xButtonDot[33] = xButtonDot[29]-20;
				yButtonDot[33] = yButtonDot[29]-30;
				xButtonDot[34] = xButtonDot[32]+45;
				yButtonDot[34] = yButtonDot[30]-30;
				xButtonDot[35] = xButtonDot[31]+20;
				yButtonDot[35] = yButtonDot[31]-30;
				xButtonDot[36] = xButtonDot[35]+45; 
				yButtonDot[36] = yButtonDot[31]-30;
				
				xButtonDot[37] = xButtonDot[35];
				yButtonDot[37] = yButtonDot[35]-30;
				xButtonDot[38] = xButtonDot[37]+30;
				yButtonDot[38] = yButtonDot[35]-30;
				xButtonDot[39] = xButtonDot[37]+15;
				yButtonDot[39] = yButtonDot[37]-30;
				
				bykBtDotYgDiPakai = 40;
				break;
				
			case 8: // Atur posisi dot untuk tapak kuda
				// Mixes absolute coordinates (dots 0, 1, 4 and 5) with relative steps. dot11 =
				// -256 + 286 = 30 sits at the same height as dot4 on the opposite side. 34 dots.
				xButtonDot[0] = -115f;
				yButtonDot[0] = 211f;
				xButtonDot[1] = -115f;
				yButtonDot[1] = yButtonDot[0]-30;
				xButtonDot[2] = xButtonDot[1]-12;
				yButtonDot[2] = yButtonDot[1]-32;
				xButtonDot[3] = xButtonDot[2]+30;
				yButtonDot[3] = yButtonDot[2];
				
				xButtonDot[4] = -256f;
				yButtonDot[4] = 101f;
				xButtonDot[5] = xButtonDot[4]+40;
				yButtonDot[5] = 112f;
				xButtonDot[6] = xButtonDot[5]+40;
				yButtonDot[6] = yButtonDot[5];
				xButtonDot[7] = xButtonDot[6]+40;
				yButtonDot[7] = yButtonDot[5];
				xButtonDot[8] = xButtonDot[7]+40;
				yButtonDot[8] = yButtonDot[5];
				xButtonDot[9] = xButtonDot[8]+40;
				yButtonDot[9] = yButtonDot[5];
				xButtonDot[10] = xButtonDot[9]+40;
				yButtonDot[10] = yButtonDot[5];
				
				xButtonDot[11] = xButtonDot[4]+286;
				yButtonDot[11] = yButtonDot[4];
				
				xButtonDot[12] = xButtonDot[5];
				yButtonDot[12] = yButtonDot[5]-30;
				xButtonDot[13] = xButtonDot[12]+40;
				yButtonDot[13] = yButtonDot[12];
				xButtonDot[14] = xButtonDot[13]+40;
				yButtonDot[14] = yButtonDot[12];
				xButtonDot[15] = xButtonDot[14]+40;
				yButtonDot[15] = yButtonDot[12];
				xButtonDot[16] = xButtonDot[15]+40;
				yButtonDot[16] = yButtonDot[12];
				xButtonDot[17] = xButtonDot[16]+40;
				yButtonDot[17] = yButtonDot[12];
				xButtonDot[18] = xButtonDot[17]+40;
				yButtonDot[18] = yButtonDot[12];
				
				xButtonDot[19] = xButtonDot[13]-10;
				yButtonDot[19] = yButtonDot[13]-38;
				xButtonDot[20] = xButtonDot[19]+40;
				yButtonDot[20] = yButtonDot[19];
				xButtonDot[21] = xButtonDot[20]+40;
				yButtonDot[21] = yButtonDot[19];
				xButtonDot[22] = xButtonDot[21]+40;
				yButtonDot[22] = yButtonDot[19];
				xButtonDot[23] = xButtonDot[22]+40;
				yButtonDot[23] = yButtonDot[19];
				
				xButtonDot[24] = xButtonDot[19]+10;
				yButtonDot[24] = yButtonDot[19]-35;
				xButtonDot[25] = xButtonDot[24]+40;
				yButtonDot[25] = yButtonDot[24];
				xButtonDot[26] = xButtonDot[25]+40;
				yButtonDot[26] = yButtonDot[24];
				xButtonDot[27] = xButtonDot[26]+40;
				yButtonDot[27] = yButtonDot[24];
				
				xButtonDot[28] = xButtonDot[19]-10;
				yButtonDot[28] = yButtonDot[24]-40;
				xButtonDot[29] = xButtonDot[28]+40;
				yButtonDot[29] = yButtonDot[28];
				xButtonDot[30] = xButtonDot[28]+120;
				yButtonDot[30] = yButtonDot[28];
				xButtonDot[31] = xButtonDot[30]+40;
				yButtonDot[31] = yButtonDot[28];
				
				xButtonDot[32] = xButtonDot[28]-10;
				yButtonDot[32] = yButtonDot[29]-20;
				xButtonDot[33] = xButtonDot[32]+180;
				yButtonDot[33] = yButtonDot[32];
				
				bykBtDotYgDiPakai = 34;
				break;
				
			case 9: // Atur posisi dot untuk pemandangan gunung
				// Rows of 8, 8, 9, 9, 8, 7, 5 and 2 dots, starting near x -261 with 40 then 35
				// steps, 56 dots in all.
				xButtonDot[0] = -261f;
				yButtonDot[0] = 198f;
				xButtonDot[1] = xButtonDot[0]+40;
				yButtonDot[1] = yButtonDot[0];
				xButtonDot[2] = xButtonDot[1]+40;
				yButtonDot[2] = yButtonDot[0];
				xButtonDot[3] = xButtonDot[2]+40;
				yButtonDot[3] = yButtonDot[0];
				xButtonDot[4] = xButtonDot[3]+40;
				yButtonDot[4] = yButtonDot[0];
				xButtonDot[5] = xButtonDot[4]+40;
				yButtonDot[5] = yButtonDot[0];
				xButtonDot[6] = xButtonDot[5]+35;
				yButtonDot[6] = yButtonDot[0];
				xButtonDot[7] = xButtonDot[6]+35;
				yButtonDot[7] = yButtonDot[0];
				
				xButtonDot[8] = xButtonDot[0]+11;
				yButtonDot[8] = yButtonDot[0]-35;
				xButtonDot[9] = xButtonDot[8]+40;
				yButtonDot[9] = yButtonDot[8];
				xButtonDot[10] = xButtonDot[9]+40;
				yButtonDot[10] = yButtonDot[8];
				xButtonDot[11] = xButtonDot[10]+40;
				yButtonDot[11] = yButtonDot[8];
				xButtonDot[12] = xButtonDot[11]+40;
				yButtonDot[12] = yButtonDot[8];
				xButtonDot[13] = xButtonDot[12]+40;
				yButtonDot[13] = yButtonDot[8];
				xButtonDot[14] = xButtonDot[13]+35;
				yButtonDot[14] = yButtonDot[8];
				xButtonDot[15] = xButtonDot[14]+35;
				yButtonDot[15] = yButtonDot[8];
				
				xButtonDot[16] = xButtonDot[0];
				yButtonDot[16] = yButtonDot[8]-32;
				xButtonDot[17] = xButtonDot[16]+40;
				yButtonDot[17] = yButtonDot[16];
				xButtonDot[18] = xButtonDot[17]+40;
				yButtonDot[18] = yButtonDot[16];
				xButtonDot[19] = xButtonDot[18]+40;
				yButtonDot[19] = yButtonDot[16];
				xButtonDot[20] = xButtonDot[19]+40;
				yButtonDot[20] = yButtonDot[16];
				xButtonDot[21] = xButtonDot[20]+40;
				yButtonDot[21] = yButtonDot[16];
				xButtonDot[22] = xButtonDot[21]+35;
				yButtonDot[22] = yButtonDot[16];
				xButtonDot[23] = xButtonDot[22]+35;
				yButtonDot[23] = yButtonDot[16];
				xButtonDot[24] = xButtonDot[23]+20;
				yButtonDot[24] = yButtonDot[16];
				
				xButtonDot[25] = xButtonDot[0];
				yButtonDot[25] = yButtonDot[16]-32;
				xButtonDot[26] = xButtonDot[25]+40;
				yButtonDot[26] = yButtonDot[25];
				xButtonDot[27] = xButtonDot[26]+40;
				yButtonDot[27] = yButtonDot[25];
				xButtonDot[28] = xButtonDot[27]+40;
				yButtonDot[28] = yButtonDot[25];
				xButtonDot[29] = xButtonDot[28]+40;
				yButtonDot[29] = yButtonDot[25];
				xButtonDot[30] = xButtonDot[29]+40;
				yButtonDot[30] = yButtonDot[25];
				xButtonDot[31] = xButtonDot[30]+35;
				yButtonDot[31] = yButtonDot[25];
				xButtonDot[32] = xButtonDot[31]+35;
				yButtonDot[32] = yButtonDot[25];
				xButtonDot[33] = xButtonDot[32]+20;
				yButtonDot[33] = yButtonDot[25];
				
				xButtonDot[34] = xButtonDot[25]+13;
				yButtonDot[34] = yButtonDot[25]-40;
				xButtonDot[35] = xButtonDot[34]+40;
				yButtonDot[35] = yButtonDot[34];
				xButtonDot[36] = xButtonDot[35]+40;
				yButtonDot[36] = yButtonDot[34];
				xButtonDot[37] = xButtonDot[36]+40;
				yButtonDot[37] = yButtonDot[34];
				xButtonDot[38] = xButtonDot[37]+40;
				yButtonDot[38] = yButtonDot[34];
				xButtonDot[39] = xButtonDot[38]+40;
				yButtonDot[39] = yButtonDot[34];
				xButtonDot[40] = xButtonDot[39]+40;
				yButtonDot[40] = yButtonDot[34];
				xButtonDot[41] = xButtonDot[40]+40;
				yButtonDot[41] = yButtonDot[34];
				
				xButtonDot[42] = xButtonDot[34]+25;
				yButtonDot[42] = yButtonDot[34]-40;
				xButtonDot[43] = xButtonDot[42]+40;
				yButtonDot[43] = yButtonDot[42];
				xButtonDot[44] = xButtonDot[43]+40;
				yButtonDot[44] = yButtonDot[42];
				xButtonDot[45] = xButtonDot[44]+40;
				yButtonDot[45] = yButtonDot[42];
				xButtonDot[46] = xButtonDot[45]+40;
				yButtonDot[46] = yButtonDot[42];
				xButtonDot[47] = xButtonDot[46]+40;
				yButtonDot[47] = yButtonDot[42];
				xButtonDot[48] = xButtonDot[47]+40;
				yButtonDot[48] = yButtonDot[42];
				
				xButtonDot[49] = xButtonDot[42]+20;
				yButtonDot[49] = yButtonDot[42]-40;
				xButtonDot[50] = xButtonDot[49]+40;
				yButtonDot[50] = yButtonDot[49];
				xButtonDot[51] = xButtonDot[50]+40;
				yButtonDot[51] = yButtonDot[49];
				xButtonDot[52] = xButtonDot[51]+40;
				yButtonDot[52] = yButtonDot[49];
				xButtonDot[53] = xButtonDot[52]+40;
				yButtonDot[53] = yButtonDot[49];
				
				xButtonDot[54] = xButtonDot[49]+70;
				yButtonDot[54] = yButtonDot[49]-13;
				xButtonDot[55] = xButtonDot[54]+30;
				yButtonDot[55] = yButtonDot[54];
				
				bykBtDotYgDiPakai = 56;
				break;			
		}
	}	
  	/// <summary>
  	/// Ink-button callback: finds which of the ten ink buttons was pressed by comparing names and
  	/// stores its index as the current colour. The first match wins, so ink buttons need distinct
  	/// names, and a name matching none leaves the colour unchanged. Setting udPilihWarna tells
  	/// CallIdle an ink is chosen but not yet used.
  	/// </summary>
  	public void GantiWarna(IUIObject obj){
		print("Klik");
		for(int i=0; i<maxButtonTinta; i++){	
			if(obj.name == buttonTintaWarna[i].name){
				currentWarnaUser = i;
				udPilihWarna = true;
				break;
			}
		}
	}
	//aturan untuk Fingerpainting
	public void Menggambar()
	{							
		// Paints the dot in triggeredOnThisDot only during the drawing window (MainUrut 105 to
		// 119, in practice state 110) and only when a dot index is set. jmlhDotTerisi rises only
		// when the dot was still at 10, so painting 5 and then 7 on one dot counts once. Painting
		// clears udPilihWarna and the idle counter, which restarts the reminder timer.
		if(MainUrut >= 105 && MainUrut <120 && triggeredOnThisDot >= 0)
		{		
			// The painted dot moves 2 units forward on z and shows the frame whose number is the
			// ink index.
			btDotMaxi[triggeredOnThisDot].transform.position = new Vector3(xButtonDot[triggeredOnThisDot],yButtonDot[triggeredOnThisDot],zButtonDot-2);		   
			btDotMaxi[triggeredOnThisDot].gotoAndStop(currentWarnaUser);
			if(warnaDot[triggeredOnThisDot] >= 10) jmlhDotTerisi++;
			warnaDot[triggeredOnThisDot] = currentWarnaUser;
			udPilihWarna = false;
			countIdlePoint = 0;
		}		      
	}
	
	void Update () 
	{				
		// Exit flow. State 0 notices the back request, stops comments and the idle coroutine,
		// plays a goodbye clip and parks MainUrut at -5 so no game state runs. State 5 waits for
		// the clip to end, records "SubMenu" as the destination and loads the "loading" scene.
		switch(urutUI){
			case 0:
				if(classUI.isCallUIBack){	
					audioSourceKomentar.Stop();
					StopCoroutine("CallIdle");
					PlayComment("out", 0);
					boleMasukTrigger =false;					
					// -5 matches no MainUrut case, freezing the round while the goodbye clip
					// plays.
					MainUrut = -5;
					urutUI = 5;		
				}				
				break;
			case 5:
				if(!audioSourceKomentar.isPlaying){															
					classUI.isCallUIBack = false;
					GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
					Application.LoadLevel ("loading");
					// -5 matches no case, so the scene load is requested only once.
					urutUI = -5;
				}				
				break;
			case 10:
				break;
		}
		
		// Main flow. Each waiting state checks audioSourceKomentar.isPlaying once per frame and
		// advances on the first silent frame.
		switch(MainUrut)
		{
			case 80: // ****, buat nyiapin ini itu
				PlayComment("cara-main" , 0);
				// Input stays blocked while the instruction clip plays; state 100 lifts the block.
				UIManager.instance.blockInput = true;
				MainUrut =100;
				break;
			case 100: // ****, menunggu teks selesai di baca
				if(!audioSourceKomentar.isPlaying)
				{
					// Started by name so that StopCoroutine("CallIdle") in state 120 and on exit
					// can stop it. State 250 returns here, so each round restarts the idle chain.
					StartCoroutine("CallIdle" , true);
					UIManager.instance.blockInput = false;
					boleMasukTrigger = true;
					MainUrut = 110;
				}
				break;
			case 110: // ****, batasin persentase untuk gambar ampe 80%
				// The float casts avoid integer division. Worked example: a 56-dot picture with 45
				// painted gives 80.36 and ends drawing, while 44 gives 78.57 and drawing
				// continues.
				persenDotTerisi = (float)jmlhDotTerisi / (float)bykBtDotYgDiPakai * 100;
				if(persenDotTerisi >= 80)
				{
					// Input stays blocked from here through the comment chain; state 100 of the
					// next round unblocks it.
					UIManager.instance.blockInput = true;
					MainUrut = 120;
				}
				break;
			case 120: //**** ngewarnain semua dot yang ada sesuai warna dan persen selesai	
				StopCoroutine("CallIdle");
				PlayComment("menang" , 0);
				// Fills every unpainted dot with the last ink and collects the distinct colours in
				// first-seen order. Example: painted colours 2, 2, 5 with the rest filled by
				// current ink 5 gives arrWarnaYgTerpakai [2,5,-5,...] and countBykWarna 2. The
				// bound of 10 keeps writes inside the ten-slot array.
				countBykWarna = 0;
				for( int i = 0 ; i < bykBtDotYgDiPakai ; i++)
				{	
					if(warnaDot[i] >= 10)
					{
						btDotMaxi[i].SetCurFrame(currentWarnaUser);
						warnaDot[i] = currentWarnaUser;		
					}
					
					if(countBykWarna == 0)
					{
						arrWarnaYgTerpakai[countBykWarna] = warnaDot[i];
						countBykWarna++;
					}
					else if(countBykWarna > 0 && countBykWarna < 10)
					{
						bool adadisana = false;
						for(int j = 0 ; j < countBykWarna ; j++)
						{
							if(arrWarnaYgTerpakai[j] == warnaDot[i])
							{
								adadisana = true;
							}
						}
						if(!adadisana)
						{
							arrWarnaYgTerpakai[countBykWarna] = warnaDot[i];
							countBykWarna++;
						}
					}
				}
				// The "menang" clip started above keeps playing, and state 130 waits for it to
				// end.
				MainUrut = 130;
				break;
			case 130: // ****, Buat mastiin dan nunggu teks komen selesai
				if(!audioSourceKomentar.isPlaying)
				{
					// After the win clip ends, the chain plays an opening remark, then the
					// picture's own clip ("bangun", index 13 plus the picture number), then a
					// lead-in remark, each waiting for silence.
					PlayComment("ket-awal", 0);
					MainUrut = 140;
				}
				break;
			case 140: // ****, Buat mastiin dan nunggu teks komen selesai
				if(!audioSourceKomentar.isPlaying)
				{
					PlayComment("bangun", 0);
					MainUrut = 150;
				}
				break;
			case 150:
				if(!audioSourceKomentar.isPlaying)
				{
					PlayComment("ket-lanjut", 0);
					MainUrut = 160;
				}
				break;
			case 160: // ****, Buat mastiin dan nunggu teks komen selesai
				if(!audioSourceKomentar.isPlaying)
				{
					// One or two colours are named one by one, and three or more get the single
					// "warna-warni" clip in state 200. currSpeakColor starts at 0, so the first
					// "warna" clip names arrWarnaYgTerpakai[0].
					if(countBykWarna <= 2)
					{
						// Debug output of the first three collected colours.
						print("arrWarnaYgTerpakai[" + 0 + "] = " + arrWarnaYgTerpakai[0]);
						print("arrWarnaYgTerpakai[" + 1 + "] = " + arrWarnaYgTerpakai[1]);
						print("arrWarnaYgTerpakai[" + 2 + "] = " + arrWarnaYgTerpakai[2]);
						print("countBykWarna = " + countBykWarna);
						if(countBykWarna > 2) {countBykWarna = 3;}
							currSpeakColor = 0;
							PlayComment("warna", 0);
							MainUrut = 170;
					}
					else if(countBykWarna > 2)
					{
						print("banyak Warna");
						MainUrut = 200;
					}
				}
				break;
			case 170: // ****, Buat mastiin dan nunggu teks komen warna-warna selesai
				if(!audioSourceKomentar.isPlaying)
				{	
					// Worked example for colours [2,5]: state 160 speaks colour 2, then
					// currSpeakColor becomes 1, which is below 2 and at least 2 - 2 = 0, so "dan"
					// plays and state 180 speaks colour 5. With one colour, currSpeakColor becomes
					// 1, equal to the count, and the round goes straight to 250.
					currSpeakColor++;
					if(currSpeakColor >= countBykWarna) {MainUrut = 250;}
					else if(currSpeakColor < countBykWarna)
					{ 
						if(currSpeakColor >= countBykWarna - 2)
						{
							PlayComment("dan", 0);
							MainUrut = 180;
						}
						else
						{
							PlayComment("warna", 0);
							MainUrut = 170;
						}
					}
				}
				break;
			case 180: // ****, Buat mastiin dan nunggu teks komen warna-warna selesai
				if(!audioSourceKomentar.isPlaying)
				{
					// Points at the last collected colour for the clip after "dan".
					currSpeakColor=countBykWarna-1;
					PlayComment("warna", 0);
					MainUrut = 250;
				}
				break;
			case 200: // ****, Buat mastiin dan nunggu teks komen warna-warna selesai
				if(!audioSourceKomentar.isPlaying)
				{
					PlayComment("warna-warni", 0);
					MainUrut = 250;
				}
				break;
			case 250: //ngereset ulang dot yg baru, warna yg baru
				if(!audioSourceKomentar.isPlaying)
				{
					// Hides this round's picture button and advances crrSoal, wrapping to 0 after
					// ten rounds so the same shuffled order repeats. initGame must follow the
					// increment so it lays out the new picture.
					buttonSoal[arrSoal[crrSoal]].Hide(true);
					crrSoal++;
					if(crrSoal >= maxbuttonSoal){
						crrSoal = 0;
					}
					initGame();
					// Returns to 100 rather than 80, so the instruction clip plays only once per
					// scene.
					MainUrut = 100;
				}
				break;
		}
		
		//bagian skip pas voice lagi nyala
		adaButtonDown = Input.GetMouseButtonDown(0);
		if(adaButtonDown && audioSourceKomentar.isPlaying){
			audioSourceKomentar.Stop();
		}		
	}	
	
	/// <summary>
	/// Waits two seconds of scaled time and then jumps the main state to 160, the colour-naming
	/// step.
	/// </summary>
	IEnumerator TampilkanBentar(){
		yield return new WaitForSeconds(2);		
		MainUrut=160;				
	}
	
	/// <summary>
	/// Maps a comment type to an index in the current language's clip list and plays it. Most types
	/// pick randomly from a pair, because Random.Range with ints excludes the upper bound, so (3,5)
	/// gives 3 or 4. "bangun" and "warna" derive the index instead: picture 7 gives clip 20, and
	/// colour 5 gives clip 28.
	/// </summary>
	public void PlayComment(string tipeKomen, float delay)
	{
		int komen = -1;
		// A "semangat" request is dropped while another clip is playing; every other type
		// interrupts whatever is playing.
		if(tipeKomen != "semangat" || !audioSourceKomentar.isPlaying)
		{
			switch(tipeKomen)
			{
				case "cara-main": 	komen=0; break; //1	
				case "blom-gambar": 	komen=UnityEngine.Random.Range(1,3);  break; //2 = 1,2
				case "menang": 	komen=UnityEngine.Random.Range(3,5);  break; //2 = 3,4
				case "ket-awal": 	komen=UnityEngine.Random.Range(5,7);  break; //2 = 5,6
				case "bangun": 	komen=13+arrSoal[crrSoal];  break; //10 = 13,22
				case "ket-lanjut": 	komen=UnityEngine.Random.Range(7,9);  break; //2 = 7,8
				case "warna": 	komen=arrWarnaYgTerpakai[currSpeakColor]+23;  break; //10 = 23,32
				case "warna-warni": komen=33;	break; // 1 = 33
				case "dan":		komen=34;	break; // 1 = 34
				case "no-respon": 	komen=UnityEngine.Random.Range(9,11); break; //2 = 9,10
				case "out": 		komen=UnityEngine.Random.Range(11,13);  break; //2= 11,12
			}
			// A language other than "indo" or "eng" leaves the previously assigned clip in place,
			// and Play still runs.
			if(GameLang == "indo"){				
				audioSourceKomentar.audio.clip = commentListIndo[komen];			
			}else if(GameLang == "eng"){
				audioSourceKomentar.audio.clip = commentListEng[komen];	
			}			
			// The float delay is truncated to ulong, and AudioSource.Play(ulong) treats it as a
			// delay in samples; every call here passes 0.
			audioSourceKomentar.Play((ulong)delay);				
		}
	}
	
	/// <summary>
	/// Idle-reminder loop. It waits Time.timeScale seconds (one second at normal speed), then,
	/// while MainUrut is below 120 and time is not paused, counts one silent tick; a playing clip
	/// resets the count. It restarts itself by name after each tick, so the chain ends once
	/// MainUrut reaches 120 or time is paused, until state 100 starts it again.
	/// </summary>
	IEnumerator CallIdle(bool pass){
		yield return new WaitForSeconds(Time.timeScale);
		if(MainUrut < 120 && Time.timeScale!=0)
		{
			countIdlePoint++;			
			if(audioSourceKomentar.isPlaying){
				countIdlePoint=0;				
			}
			// Fires on the 11th silent tick in a row, then starts counting again from 0.
			if(countIdlePoint>10)
			{				
				countIdlePoint = 0;
				// "blom-gambar" plays when an ink was chosen but no dot has been painted since,
				// and "no-respon" plays otherwise.
				if(udPilihWarna){		
					PlayComment("blom-gambar" , 0);
				}
				else if(!udPilihWarna)
				{
					PlayComment("no-respon" , 0);
				}				
			}
			StartCoroutine("CallIdle", true);
		}		
	}
	
	// UI
	void klikUI(IUIObject obj) { // UI_Bawah
		// Bottom-button callback: raises the back flag that Update state 0 picks up on the next
		// frame, and shows the transparent overlay while the exit runs.
		classUI.isCallUIBack=true;
		UIKotakTransparan.Hide(false);	
	}
}
