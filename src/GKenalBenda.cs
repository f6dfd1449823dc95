/*
 * Runs a find-the-object round game on one of five backgrounds: Start picks a background at
 * random, moves its objects to fixed screen positions, gives each a name ending in its number and
 * plays the opening narration. Update steps three integer state machines every frame: urutUI
 * handles the back request and scene exit, urutComment sequences the narration and prompt clips,
 * and urut asks for items, judges clicks and plays a closing review of the four asked items before
 * rotating to the next background. klikObjekLatar turns a click into a jump in urut by matching
 * the last character of the object's name against strIdxCari. PlayComment maps a comment key to a
 * clip index in the Indonesian or English array, and most states wait until komentar_GKenalBenda
 * stops playing, so clip lengths pace the game.
 */
using UnityEngine;

public class GKenalBenda : MonoBehaviour
{
  /// <summary>
  /// Instance created with this component. Start reads its gameLanguage, klikUI sets its
  /// isCallUIBack flag, and Update case 0 polls that flag to begin leaving the scene.
  /// </summary>
  UI classUI = new UI();
  /// <summary>
  /// Exit state for Update: 0 waits for a back request, 5 waits for the exit clip to finish, and -5
  /// has no case, so the scene load is requested once and the switch then does nothing.
  /// </summary>
  int urutUI;
  public UIButton UIBawah;
  public UIButton UIKotakTransparan;
	/// <summary>
	/// Start hides all five entries, and nothing in this class shows them again.
	/// </summary>
	public UIButton[] userInterface = new UIButton[5];
	
	/// <summary>
	/// Key of the last comment PlayComment accepted. OnGUI checks it to decide whether a mouse
	/// event may stop the clip that is playing.
	/// </summary>
	string komenSekarang = string.Empty;
	/// <summary>
	/// Either "Indo" or "Eng" selects a clip array in PlayComment. With any other value PlayComment
	/// still lowers the music volume but starts no clip.
	/// </summary>
	string gameLang;
	
	public BGM bgm_GKenalBenda;
	public AudioSource komentar_GKenalBenda;
	/// <summary>
	/// Both arrays are indexed by the same soundIdx values, so they must list clips in the same
	/// order. The largest index PlayComment can choose is 52, so each array needs at least 53
	/// entries.
	/// </summary>
	public AudioClip[] komentar_listIndo;
	public AudioClip[] komentar_listEng;
	/// <summary>
	/// Volume PlayComment gives the background music each time a comment starts. Nothing in this
	/// class sets it back.
	/// </summary>
	float volumeBGMWhenCommenting = 0.5f;
	
	string sdhBerhasil = "belum";
	/// <summary>
	/// True until the opening narration ends, when urutComment moves from 5 to 10. While it is
	/// true, urut case 10 cannot name an item and klikObjekLatar ignores clicks.
	/// </summary>
	bool lagiDijelasin = true;
	/// <summary>
	/// True while a prompt clip is due or playing. urutComment case 15 clears it, and urut case 10
	/// waits for that before it names the item to find.
	/// </summary>
	bool lagiSebutinSoal = true;
	
  /// <summary>
  /// One sprite per background, indexed by randomLatar - 1. The active one is moved to z 805, and a
  /// finished one is moved to a z between 806 and 810.
  /// </summary>
  public PackedSprite[] latar = new PackedSprite[5];
  /// <summary>
  /// Objects for background 1. Array indices start at 0, while the numbers in the object names and
  /// in idxCari start at 1, so object n sits at index n - 1.
  /// </summary>
  public UIButtonMaxi[] objekLatar1 = new UIButtonMaxi[10];
  public UIButtonMaxi[] objekLatar2 = new UIButtonMaxi[7];
  public UIButtonMaxi[] objekLatar3 = new UIButtonMaxi[7];
  public UIButtonMaxi[] objekLatar4 = new UIButtonMaxi[7];
  public UIButtonMaxi[] objekLatar5 = new UIButtonMaxi[7];
	
	/// <summary>
	/// Current background number, always from 1 to 5.
	/// </summary>
	int randomLatar;
	/// <summary>
	/// Number of objects on the current background that take part: 8, 6, 7, 6 and 7 for backgrounds
	/// 1 to 5. It bounds idxCari and is the modulus for the wrap-around in listSoal and in urut
	/// case 25.
	/// </summary>
	int jlhBarang;
	/// <summary>
	/// Number, from 1, of the item the player is asked to find now.
	/// </summary>
	int idxCari;
	/// <summary>
	/// Number, from 1, of the object clicked last, taken from its name. The value -1 means no click
	/// is recorded yet.
	/// </summary>
	int idxKlik;
	/// <summary>
	/// The asked item's number as a one-character string, compared with the last character of a
	/// clicked object's name.
	/// </summary>
	string strIdxCari;
	/// <summary>
	/// Main game state read by the third switch in Update: 5 picks questions, 10 names an item,
	/// 15/16 handle a wrong click, 20/25 a right one, 30 to 60 play the review, and 70 moves to the
	/// next background.
	/// </summary>
	int urut;
	/// <summary>
	/// Narration state: 5 waits for the opening clip, 10 plays a prompt, 15 waits for the prompt to
	/// finish, and 20 waits for the wrong-answer clip before prompting again.
	/// </summary>
	int urutComment;
	/// <summary>
	/// Click gate. It is opened when an item is named and closed by the first accepted click, so
	/// only one click is judged per question.
	/// </summary>
	bool bolePilih;
	/// <summary>
	/// Right answers in the current round. Urut case 25 starts the review once it reaches 4.
	/// </summary>
	int jlhBenar;
	
	/// <summary>
	/// True from the start of a question until urut case 10 names the item. klikObjekLatar rejects
	/// clicks while it is true, so a click made during the prompt is not counted.
	/// </summary>
	bool firstKlik = true;
	/// <summary>
	/// The four item numbers, from 1, asked in this round, in order. The value -1 marks a slot that
	/// is not filled yet.
	/// </summary>
	int[] listSoal = new int[4];
	
  void Start()
  {
		// Plays an encouragement comment every 40 seconds and a no-reaction comment every 50
		// seconds. OnGUI restarts the 50-second timer on each mouse event, and Update case 0
		// cancels both timers when leaving.
		InvokeRepeating("penyemangat", 40, 40);
		InvokeRepeating("gadaReaksi", 50, 50);
		urutUI = 0;
    // Kept hidden until klikUI shows it after a back press.
    UIKotakTransparan.Hide(true);
		for(int idx=0; idx<5; idx++)
		{
			this.userInterface[idx].Hide(true);
		}

    // Cleared so that a back request left over from before does not end the scene on the first
    // Update.
    classUI.isCallUIBack = false;
    // Routes presses of the bottom button to klikUI.
    UIBawah.SetValueChangedDelegate(klikUI);
		
		gameLang = classUI.gameLanguage;
		
    // When classUI has no language, the global setting is used instead.
    if (gameLang == string.Empty)
		{
			gameLang = GlobalDefines.Instance.LANGUAGE;
		}
		
		urut = 0;
		urutComment = 0;
		bolePilih = false;
		jlhBenar = 0;
		idxKlik = -1;
		
		for (int i = 0; i < 4; i++)
		{
			listSoal[i] = -1;
		}
		
		// With int arguments, Random.Range leaves out the upper bound, so this gives 1 to 5
		// inclusive.
		randomLatar = Random.Range(1, 5 + 1);
		// Brings the chosen background to z 805. Case 70 later pushes it back to a z from 806 to
		// 810 and moves the next background to 805.
		latar[randomLatar - 1].transform.position = new Vector3(latar[randomLatar - 1].transform.position.x,latar[randomLatar - 1].transform.position.y,805f);
		
		// ------------------------------ SET POSISI TIAP-TIAP LATAR -------------------------------------
		// --------------  Kamar Mandi, Kamar Tidur, Ruang Keluarga, Kelas, Taman ------------------------
		// -------------------------------------- Start ----------------------------------------------------
		if (randomLatar == 1)
		{
			/* batas = koordinat(x,y) */
			objekLatar1[0].transform.position = new Vector3(-207.0954f, -188.059f, objekLatar1[0].transform.position.z); // (X,Y,Z)
			objekLatar1[1].transform.position = new Vector3(210.6974f, -152.8409f, objekLatar1[1].transform.position.z); // (X,Y,Z)
			objekLatar1[2].transform.position = new Vector3(332.1714f, -50.19368f, objekLatar1[2].transform.position.z); // (X,Y,Z)
			objekLatar1[3].transform.position = new Vector3(-301.9139f, 62.16094f, objekLatar1[3].transform.position.z); // (X,Y,Z)
			objekLatar1[4].transform.position = new Vector3(-6.029314f, 57.27848f, objekLatar1[4].transform.position.z); // (X,Y,Z)
			objekLatar1[5].transform.position = new Vector3(261.0261f, -11.50853f, objekLatar1[5].transform.position.z); // (X,Y,Z)
			objekLatar1[6].transform.position = new Vector3(-298.3684f, 56.55973f, objekLatar1[6].transform.position.z); // (X,Y,Z)
			objekLatar1[7].transform.position = new Vector3(-333.1093f, 14.46671f, objekLatar1[7].transform.position.z); // (X,Y,Z)
			objekLatar1[8].transform.position = new Vector3(-302.1741f, 63.89161f, objekLatar1[8].transform.position.z); // (X,Y,Z)
			objekLatar1[9].transform.position = new Vector3(-301.2019f, 49.3455f, objekLatar1[9].transform.position.z); // (X,Y,Z)
			
	    // Only the first eight of the ten objects get the click handler and a numbered name, so
	    // questions on this background range over items 1 to 8.
	    jlhBarang = 8;
	    for (int idx = 0; idx < 8; idx++)
	    {
	      objekLatar1[idx].SetValueChangedDelegate(klikObjekLatar);
	      // The name ends in the object's number from 1, for example "objekLatar1_3".
	      // klikObjekLatar reads only the last character, so this scheme relies on numbers staying
	      // single-digit.
	      objekLatar1[idx].name = "objekLatar1_" + (idx + 1);
	    }
	    // Makes the next Update choose the four questions for this background.
	    urut = 5;
		}
		else if (randomLatar == 2)
		{
			/* batas = koordinat (x,y) */
			objekLatar2[0].transform.position = new Vector3(227.9895f, -138.8677f, objekLatar2[0].transform.position.z); // (X,Y,Z)
			objekLatar2[1].transform.position = new Vector3(277.213f, -9.332203f, objekLatar2[1].transform.position.z); // (X,Y,Z)
			objekLatar2[2].transform.position = new Vector3(124.3611f, -76.69069f, objekLatar2[2].transform.position.z); // (X,Y,Z)
			objekLatar2[3].transform.position = new Vector3(158.0404f, 50.25412f, objekLatar2[3].transform.position.z); // (X,Y,Z)
			objekLatar2[4].transform.position = new Vector3(41.45844f, 39.89128f, objekLatar2[4].transform.position.z); // (X,Y,Z)
			objekLatar2[5].transform.position = new Vector3(-261.6547f, 109.8405f, objekLatar2[5].transform.position.z); // (X,Y,Z)
			objekLatar2[6].transform.position = new Vector3(106.2263f, -118.1421f, objekLatar2[6].transform.position.z); // (X,Y,Z)
			
	    // Seven objects are placed, but only the first six become clickable and count as items.
	    jlhBarang = 6;
	    for (int idx = 0; idx < 6; idx++)
	    {
	      objekLatar2[idx].SetValueChangedDelegate(klikObjekLatar);
	      objekLatar2[idx].name = "objekLatar2_" + (idx + 1);
	    }
	    urut = 5;
		}
    else if (randomLatar == 3)
    {
			/* batas = koordinat (x,y) */
			objekLatar3[0].transform.position = new Vector3(-160.463f, -120.5309f, objekLatar3[0].transform.position.z); // (X,Y,Z)
			objekLatar3[1].transform.position = new Vector3(286.0776f, 178.4243f, objekLatar3[1].transform.position.z); // (X,Y,Z)
			objekLatar3[2].transform.position = new Vector3(-202.0897f, 102.7395f, objekLatar3[2].transform.position.z); // (X,Y,Z)
			objekLatar3[3].transform.position = new Vector3(335.2727f, 11.91766f, objekLatar3[3].transform.position.z); // (X,Y,Z)
			objekLatar3[4].transform.position = new Vector3(28.74918f, 231.4037f, objekLatar3[4].transform.position.z); // (X,Y,Z)
			objekLatar3[5].transform.position = new Vector3(77.94431f, -25.92479f, objekLatar3[5].transform.position.z); // (X,Y,Z)
			objekLatar3[6].transform.position = new Vector3(40.10188f, 64.89704f, objekLatar3[6].transform.position.z); // (X,Y,Z)
			
	    // All seven objects on this background take part.
	    jlhBarang = 7;
	    for (int idx = 0; idx < 7; idx++)
	    {
	      objekLatar3[idx].SetValueChangedDelegate(klikObjekLatar);
	      objekLatar3[idx].name = "objekLatar3_" + (idx + 1);
	    }
	    urut = 5;
    }
    else if (randomLatar == 4)
    {
			/* batas = koordinat (x,y) */
			objekLatar4[0].transform.position = new Vector3(262.8073f, 85.42796f, objekLatar4[0].transform.position.z); // (X,Y,Z)
			objekLatar4[1].transform.position = new Vector3(254.798f, -191.2991f, objekLatar4[1].transform.position.z); // (X,Y,Z)
			objekLatar4[2].transform.position = new Vector3(-160.8865f, -170.6864f, objekLatar4[2].transform.position.z); // (X,Y,Z)
			objekLatar4[3].transform.position = new Vector3(-244.2811f, 103.5802f, objekLatar4[3].transform.position.z); // (X,Y,Z)
			objekLatar4[4].transform.position = new Vector3(-335.103f, 12.75842f, objekLatar4[4].transform.position.z); // (X,Y,Z)		
			objekLatar4[5].transform.position = new Vector3(103.8692f, 31f, objekLatar4[5].transform.position.z); // (X,Y,Z)
			objekLatar4[6].transform.position = new Vector3(-134.5381f, 39.2481f, objekLatar4[6].transform.position.z); // (X,Y,Z)
			
	    // Seven objects are placed, but only the first six get a handler and a name, so idxCari
	    // stays between 1 and 6 here.
	    jlhBarang = 6;
	    for (int idx = 0; idx < 6; idx++)
	    {
        objekLatar4[idx].SetValueChangedDelegate(klikObjekLatar);
 	      objekLatar4[idx].name = "objekLatar4_" + (idx + 1);
	    }
	    urut = 5;
    }
    else if (randomLatar == 5)
    {
			/* batas = koordinat (x,y) */
			objekLatar5[0].transform.position = new Vector3(-84.82315f, 242.9624f, objekLatar5[0].transform.position.z); // (X,Y,Z)
			objekLatar5[1].transform.position = new Vector3(-168.9133f, -108.2377f, objekLatar5[1].transform.position.z); // (X,Y,Z)
			objekLatar5[2].transform.position = new Vector3(152.6078f, -113.1841f, objekLatar5[2].transform.position.z); // (X,Y,Z)
			objekLatar5[3].transform.position = new Vector3(-302.4683f, 233.0694f, objekLatar5[3].transform.position.z); // (X,Y,Z)
			objekLatar5[4].transform.position = new Vector3(1.740208f, -259.1053f, objekLatar5[4].transform.position.z); // (X,Y,Z)
			objekLatar5[5].transform.position = new Vector3(226.805f, 146.506f, objekLatar5[5].transform.position.z); // (X,Y,Z)
			objekLatar5[6].transform.position = new Vector3(254.0107f, -81.03203f, objekLatar5[6].transform.position.z); // (X,Y,Z)
			
	    // All seven objects on this background take part.
	    jlhBarang = 7;
	    for (int idx = 0; idx < 7; idx++)
	    {
        objekLatar5[idx].SetValueChangedDelegate(klikObjekLatar);
 	      objekLatar5[idx].name = "objekLatar5_" + (idx + 1);
	    }
	    urut = 5;
    }
		// -------------------------------------- End ----------------------------------------------------
		// ------------------------------ SET POSISI TIAP-TIAP LATAR -------------------------------------
		// --------------  Kamar Mandi, Kamar Tidur, Ruang Keluarga, Kelas, Taman ------------------------
		PlayComment("penjelasan", 0);
		// State 5 holds the narration machine until the opening clip finishes, and only then are
		// prompts allowed.
		urutComment = 5;
  }

  // Update is called once per frame
  void Update()
  {
    switch (urutUI)
    {
      case 0:
        // Set by klikUI when the bottom button is pressed.
        if (classUI.isCallUIBack)
        {
					// Stops whatever is playing so that the exit comment can start at once.
					// "keluar" is not gated in PlayComment, so it always plays when the language
					// is known.
					komentar_GKenalBenda.Stop();
					
		      CancelInvoke("penyemangat");
		      CancelInvoke("gadaReaksi");
					
					PlayComment("keluar", 0);
					
					// The value -5 has no case, so the main game stops advancing while the exit
					// clip plays.
					urut = -5;
					urutUI = 5;
        }
        break;

			case 5:
				// Waits for the exit clip to end before leaving, so the comment is heard in full.
				if (!komentar_GKenalBenda.isPlaying)
				{
          classUI.isCallUIBack = false;
          // Tells the loading scene where to go next, then loads it.
          GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
          Application.LoadLevel("loading");

					urutUI = -5;
				}
			break;
				
				
    }
		
		switch (urutComment)
		{
			case 5:
				// Opening narration finished; questions may now be named.
				if (!komentar_GKenalBenda.isPlaying)
				{
					lagiDijelasin = false;
					
					urutComment = 10;
				}
			break;

			case 10:
				// "sebutSoal" picks one of two prompt clips. The state then moves straight to 15
				// to wait for that clip.
				PlayComment("sebutSoal", 0);
				urutComment = 15;
			break;

			case 15:
				if (!komentar_GKenalBenda.isPlaying)
				{
					// Clearing this lets urut case 10, which waits on both narration flags, go on
					// to name the item.
					lagiSebutinSoal = false;
					
					urutComment = 0;
				}
			break;

			case 20:
				// Entered after a wrong click. It waits for the "salah" clip, then goes back to 10
				// so the prompt is played again.
				if (!komentar_GKenalBenda.isPlaying)
				{
					urutComment = 10;
				}
			break;
		}
		
		switch (urut)
		{
			case 0:
			// Idle while a click is awaited; klikObjekLatar moves urut to 15 or 20.
			break;
			
			case 5:
				// Chooses the first item of the round, from 1 to jlhBarang inclusive.
				idxCari = Random.Range(1, jlhBarang + 1);
        
        listSoal[0] = idxCari;
        // Each next slot is the previous number plus one, wrapping from jlhBarang back to 1. For
        // example, with jlhBarang 6 and a start of 5, the list becomes 5, 6, 1, 2. Case 25
        // advances idxCari with the same formula, so the items asked follow this list.
        listSoal[1] = (listSoal[0] % jlhBarang) + 1;
        listSoal[2] = (listSoal[1] % jlhBarang) + 1;
        listSoal[3] = (listSoal[2] % jlhBarang) + 1;
        
        urut = 10;
			break;
		
			case 10:
			// Waits until neither the opening narration nor a prompt is still due. Because it then
			// sets urut to 0, the item is named only once per question.
			if (!lagiDijelasin && !lagiSebutinSoal)
			{
				if (randomLatar == 1)
	      {
			    // For each item the code sets strIdxCari to the same number used in that object's
			    // name suffix, and speaks the clip key PlayComment maps to it.
			    if (idxCari == 1)
			    {
			      print("cari embel");
						strIdxCari = "1";
						PlayComment("embel", 0);
			    }
			    else if (idxCari == 2)
			    {
			      print("cari gayung");
						strIdxCari = "2";
						PlayComment("gayung", 0);
			    }
			    else if (idxCari == 3)
			    {
			      print("cari handuk");
						strIdxCari = "3";
						PlayComment("handuk", 0);
			    }
			    else if (idxCari == 4)
			    {
			      print("cari odol");
						strIdxCari = "4";
						PlayComment("odol", 0);
			    }
			    else if (idxCari == 5)
			    {
			      print("cari sabun");
						strIdxCari = "5";
						PlayComment("sabun", 0);
			    }
			    else if (idxCari == 6)
			    {
			      print("cari shampo");
						strIdxCari = "6";
						PlayComment("shampo", 0);
			    }
			    else if (idxCari == 7)
			    {
			      print("cari sikat gigi");
						strIdxCari = "7";
						PlayComment("sikatGigi", 0);
			    }
			    else if (idxCari == 8)
			    {
			      print("cari sisir");
						strIdxCari = "8";
						PlayComment("sisir", 0);
			    }

		      // Opens the click gate now that the item has been named.
		      bolePilih = true;
	      }
	      else if (randomLatar == 2)
	      {
		      if (idxCari == 1)
		      {
		        print("cari baju");
						strIdxCari = "1";
						PlayComment("baju", 0);
		      }
		      else if (idxCari == 2)
		      {
		        print("cari bantal");
						strIdxCari = "2";
						PlayComment("bantal", 0);
		      }
		      else if (idxCari == 3)
		      {
		        print("cari bed");
						strIdxCari = "3";
						PlayComment("bed", 0);
		      }
		      else if (idxCari == 4)
		      {
		        print("cari boneka");
						strIdxCari = "4";
						PlayComment("boneka", 0);
		      }
		      else if (idxCari == 5)
		      {
		        print("cari jam");
						strIdxCari = "5";
						PlayComment("jam", 0);
		      }
		      else if (idxCari == 6)
		      {
		        print("cari lemari");
						strIdxCari = "6";
						PlayComment("lemari", 0);
		      }

	        bolePilih = true;
	      }
	      else if (randomLatar == 3)
	      {
		      if (idxCari == 1)
		      {
		        print("cari buku");
						strIdxCari = "1";
						PlayComment("buku", 0);
		      }
		      else if (idxCari == 2)
		      {
		        print("cari gambar");
						strIdxCari = "2";
						PlayComment("gambar", 0);
		      }
		      else if (idxCari == 3)
		      {
		        print("cari kaca");
						strIdxCari = "3";
						PlayComment("kaca", 0);
		      }
		      else if (idxCari == 4)
		      {
		        print("cari kipas");
						strIdxCari = "4";
						PlayComment("kipas", 0);
		      }
		      else if (idxCari == 5)
		      {
		        print("cari lampu");
						strIdxCari = "5";
						PlayComment("lampu", 0);
		      }
		      else if (idxCari == 6)
		      {
		        print("cari pensil");
						strIdxCari = "6";
						PlayComment("pensil", 0);
		      }
		      else if (idxCari == 7)
		      {
		        print("cari pot");
						strIdxCari = "7";
						PlayComment("pot", 0);
		      }
	        
	        bolePilih = true;
	      }
	      else if (randomLatar == 4)
	      {
		      if (idxCari == 1)
		      {
		        print("cari jendela");
						strIdxCari = "1";
						PlayComment("jendela", 0);
		      }
		      else if (idxCari == 7)
		      {
		        print("cari kapur");
						strIdxCari = "7";
						PlayComment("kapur", 0);
		      }
		      else if (idxCari == 2)
		      {
		        print("cari kursi");
						strIdxCari = "2";
						PlayComment("kursi", 0);
		      }
		      else if (idxCari == 3)
		      {
		        print("cari meja");
						strIdxCari = "3";
						PlayComment("meja", 0);
		      }
		      else if (idxCari == 4)
		      {
		        print("cari papan");
						strIdxCari = "4";
						PlayComment("papan", 0);
		      }
		      else if (idxCari == 5)
		      {
		        print("cari penghapus");
						strIdxCari = "5";
						PlayComment("penghapus", 0);
		      }
		      else if (idxCari == 6)
		      {
		        print("cari pintu");
						strIdxCari = "6";
						PlayComment("pintu", 0);
		      }

		      bolePilih = true;
	      }
	      else if (randomLatar == 5)
	      {
		      if (idxCari == 1)
		      {
		        print("cari awan");
						strIdxCari = "1";
						PlayComment("awan", 0);
		      }
		      else if (idxCari == 2)
		      {
		        print("cari batu");
						strIdxCari = "2";
						PlayComment("batu", 0);
		      }
		      else if (idxCari == 3)
		      {
		        print("cari bunga");
						strIdxCari = "3";
						PlayComment("bunga", 0);
		      }
		      else if (idxCari == 4)
		      {
		        print("cari matahari");
						strIdxCari = "4";
						PlayComment("matahari", 0);
		      }
		      else if (idxCari == 5)
		      {
		        print("cari pagar");
						strIdxCari = "5";
						PlayComment("pagar", 0);
		      }
		      else if (idxCari == 6)
		      {
		        print("cari pohon");
						strIdxCari = "6";
						PlayComment("pohon", 0);
		      }
		      else if (idxCari == 7)
		      {
		        print("cari rumput");
						strIdxCari = "7";
						PlayComment("rumput", 0);
		      }

		      bolePilih = true;
	      }

			// Together with bolePilih, this lets klikObjekLatar accept the next click.
			firstKlik = false;
			
				// Waits for a click.
				urut = 0;
			}
			break;
			
			case 15:
				// Wrong click: shows frame 1 of the clicked object for one frame. Case 16 puts it
				// back to frame 0 on the next frame. idxKlik starts at 1, so the index is one
				// less.
				if (randomLatar == 1)
	      {
					objekLatar1[idxKlik - 1].gotoAndStop(1);
				}
	      else if (randomLatar == 2)
	      {
	        objekLatar2[idxKlik - 1].gotoAndStop(1);
	      }
	      else if (randomLatar == 3)
	      {
	        objekLatar3[idxKlik - 1].gotoAndStop(1);
	      }
	      else if (randomLatar == 4)
	      {
	        objekLatar4[idxKlik - 1].gotoAndStop(1);
	      }
	      else if (randomLatar == 5)
	      {
	        objekLatar5[idxKlik - 1].gotoAndStop(1);
	      }
				
				bolePilih = true;
				
				// Moves on next frame to reset the object and start the wrong-answer sequence.
				urut = 16;
			break;
				
			case 16:
				if (randomLatar == 1)
	      {
					objekLatar1[idxKlik - 1].gotoAndStop(0);
				}
	      else if (randomLatar == 2)
	      {
	        objekLatar2[idxKlik - 1].gotoAndStop(0);
	      }
	      else if (randomLatar == 3)
	      {
	        objekLatar3[idxKlik - 1].gotoAndStop(0);
	      }
	      else if (randomLatar == 4)
	      {
	        objekLatar4[idxKlik - 1].gotoAndStop(0);
	      }
	      else if (randomLatar == 5)
	      {
	        objekLatar5[idxKlik - 1].gotoAndStop(0);
	      }
				
				// The prompt counts as pending again and clicks are closed again. urutComment 20
				// waits for the "salah" clip, plays a fresh prompt and then clears
				// lagiSebutinSoal. Urut case 10 then names the same idxCari again.
				lagiSebutinSoal = true;
				firstKlik = true;
				PlayComment("salah", 0);
				urut = 10;
				
				urutComment = 20;
			break;
				
			case 20:
				// Right click: plays the clicked object's animation and counts the hit. The hit is
				// counted only inside a background branch, and randomLatar is always from 1 to 5.
				if (randomLatar == 1)
	      {
					objekLatar1[idxKlik - 1].playAnimCode("anim");
					jlhBenar = jlhBenar + 1;
				}
	      else if (randomLatar == 2)
	      {
	        objekLatar2[idxKlik - 1].playAnimCode("anim");
					jlhBenar = jlhBenar + 1;
	      }
	      else if (randomLatar == 3)
	      {
	        objekLatar3[idxKlik - 1].playAnimCode("anim");
					jlhBenar = jlhBenar + 1;
	      }
	      else if (randomLatar == 4)
	      {
	        objekLatar4[idxKlik - 1].playAnimCode("anim");
					jlhBenar = jlhBenar + 1;
	      }
	      else if (randomLatar == 5)
	      {
	        objekLatar5[idxKlik - 1].playAnimCode("anim");
					jlhBenar = jlhBenar + 1;
	      }
				
				// Urut 25 waits for this praise clip before the next question or the review.
				PlayComment("benar", 0);
				
				urut = 25;
			break;
				
			case 25:
				if (!komentar_GKenalBenda.isPlaying)
				{
					print("jlhBenar: " + jlhBenar);
					// Four right answers end the round, which matches the four slots of listSoal.
					if (jlhBenar >= 4)
					{
						urut = 30;
					}
					else
					{
						// Moves to the next item with the same wrap rule used to build listSoal.
						// For example, with jlhBarang 7, item 7 is followed by item 1.
						idxCari = (idxCari % jlhBarang) + 1;
		        bolePilih = true;	        
		        lagiSebutinSoal = true;
						firstKlik = true;
		        urut = 10;
		        // Restarts the prompt through urutComment 10, and urut case 10 waits for it to
		        // finish because lagiSebutinSoal is set again.
		        urutComment = 10;
					}
				}
			break;
			
			case 30:
	      // Before the review, every asked object is set back to frame 0 so that the highlights
	      // start from a clear state.
	      for (int a = 0; a < listSoal.Length; a++)
	      {
					if (randomLatar == 1)
		      {
		        objekLatar1[listSoal[a] - 1].gotoAndStop(0);
		      }
		      else if (randomLatar == 2)
		      {
		        objekLatar2[listSoal[a] - 1].gotoAndStop(0);
		      }
		      else if (randomLatar == 3)
		      {
		        objekLatar3[listSoal[a] - 1].gotoAndStop(0);
		      }
		      else if (randomLatar == 4)
		      {
		        objekLatar4[listSoal[a] - 1].gotoAndStop(0);
		      }
		      else if (randomLatar == 5)
		      {
		        objekLatar5[listSoal[a] - 1].gotoAndStop(0);
		      }
	      }
        
        urut = 35;
			break;
			
			case 35:
				// Review, first item: highlights it with frame 1 and says its name. The branch
				// checks the index from 0, listSoal[0] - 1, so index k here speaks the same clip
				// as item k + 1 in case 10.
				if (randomLatar == 1)
	      {
					objekLatar1[listSoal[0] - 1].gotoAndStop(1);
					if ((listSoal[0] - 1) == 0)
					{
			      PlayComment("embel", 0);
					}
					else if ((listSoal[0] - 1) == 1)
					{
			      PlayComment("gayung", 0);
					}
					else if ((listSoal[0] - 1) == 2)
					{
			      PlayComment("handuk", 0);
					}
					else if ((listSoal[0] - 1) == 3)
					{
			      PlayComment("odol", 0);
					}
					else if ((listSoal[0] - 1) == 4)
					{
			      PlayComment("sabun", 0);
					}
					else if ((listSoal[0] - 1) == 5)
					{
			      PlayComment("shampo", 0);
					}
					else if ((listSoal[0] - 1) == 6)
					{
			      PlayComment("sikatGigi", 0);
					}
					else if ((listSoal[0] - 1) == 7)
					{
			      PlayComment("sisir", 0);
					}
				}
	      else if (randomLatar == 2)
	      {
	        objekLatar2[listSoal[0] - 1].gotoAndStop(1);
					if ((listSoal[0] - 1) == 0)
					{
			      PlayComment("baju", 0);
					}
					else if ((listSoal[0] - 1) == 1)
					{
			      PlayComment("bantal", 0);
					}
					else if ((listSoal[0] - 1) == 2)
					{
			      PlayComment("bed", 0);
					}
					else if ((listSoal[0] - 1) == 3)
					{
			      PlayComment("boneka", 0);
					}
					else if ((listSoal[0] - 1) == 4)
					{
			      PlayComment("jam", 0);
					}
					else if ((listSoal[0] - 1) == 5)
					{
			      PlayComment("lemari", 0);
					}

	      }
	      else if (randomLatar == 3)
	      {
	        objekLatar3[listSoal[0] - 1].gotoAndStop(1);
					if ((listSoal[0] - 1) == 0)
					{
			      PlayComment("buku", 0);
					}
					else if ((listSoal[0] - 1) == 1)
					{
			      PlayComment("gambar", 0);
					}
					else if ((listSoal[0] - 1) == 2)
					{
			      PlayComment("kaca", 0);
					}
					else if ((listSoal[0] - 1) == 3)
					{
			      PlayComment("kipas", 0);
					}
					else if ((listSoal[0] - 1) == 4)
					{
			      PlayComment("lampu", 0);
					}
					else if ((listSoal[0] - 1) == 5)
					{
			      PlayComment("pensil", 0);
					}
					else if ((listSoal[0] - 1) == 6)
					{
			      PlayComment("pot", 0);
					}

	      }
	      else if (randomLatar == 4)
	      {
	        objekLatar4[listSoal[0] - 1].gotoAndStop(1);
					if ((listSoal[0] - 1) == 0)
					{
			      PlayComment("jendela", 0);
					}
					else if ((listSoal[0] - 1) == 6)
					{
			      PlayComment("kapur", 0);
					}
					else if ((listSoal[0] - 1) == 1)
					{
			      PlayComment("kursi", 0);
					}
					else if ((listSoal[0] - 1) == 2)
					{
			      PlayComment("meja", 0);
					}
					else if ((listSoal[0] - 1) == 3)
					{
			      PlayComment("papan", 0);
					}
					else if ((listSoal[0] - 1) == 4)
					{
			      PlayComment("penghapus", 0);
					}
					else if ((listSoal[0] - 1) == 5)
					{
			      PlayComment("pintu", 0);
					}
	      }
	      else if (randomLatar == 5)
	      {
	        objekLatar5[listSoal[0] - 1].gotoAndStop(1);
					if ((listSoal[0] - 1) == 0)
					{
			      PlayComment("awan", 0);
					}
					else if ((listSoal[0] - 1) == 1)
					{
			      PlayComment("batu", 0);
					}
					else if ((listSoal[0] - 1) == 2)
					{
			      PlayComment("bunga", 0);
					}
					else if ((listSoal[0] - 1) == 3)
					{
			      PlayComment("matahari", 0);
					}
					else if ((listSoal[0] - 1) == 4)
					{
			      PlayComment("pagar", 0);
					}
					else if ((listSoal[0] - 1) == 5)
					{
			      PlayComment("pohon", 0);
					}
					else if ((listSoal[0] - 1) == 6)
					{
			      PlayComment("rumput", 0);
					}
	      }
				
				// Each review state below starts the next name only after the current clip has
				// ended.
				urut = 40;
			break;
			
			case 40:
				// Review, second item: puts the first item back to frame 0, highlights the second
				// and says its name.
				if (!komentar_GKenalBenda.isPlaying)
				{
		      if (randomLatar == 1)
		      {
		        objekLatar1[listSoal[0] - 1].gotoAndStop(0);
		        objekLatar1[listSoal[1] - 1].gotoAndStop(1);
					if ((listSoal[1] - 1) == 0)
					{
			      PlayComment("embel", 0);
					}
					else if ((listSoal[1] - 1) == 1)
					{
			      PlayComment("gayung", 0);
					}
					else if ((listSoal[1] - 1) == 2)
					{
			      PlayComment("handuk", 0);
					}
					else if ((listSoal[1] - 1) == 3)
					{
			      PlayComment("odol", 0);
					}
					else if ((listSoal[1] - 1) == 4)
					{
			      PlayComment("sabun", 0);
					}
					else if ((listSoal[1] - 1) == 5)
					{
			      PlayComment("shampo", 0);
					}
					else if ((listSoal[1] - 1) == 6)
					{
			      PlayComment("sikatGigi", 0);
					}
					else if ((listSoal[1] - 1) == 7)
					{
			      PlayComment("sisir", 0);
					}
		      }
		      else if (randomLatar == 2)
		      {
		        objekLatar2[listSoal[0] - 1].gotoAndStop(0);
		        objekLatar2[listSoal[1] - 1].gotoAndStop(1);
					if ((listSoal[1] - 1) == 0)
					{
			      PlayComment("baju", 0);
					}
					else if ((listSoal[1] - 1) == 1)
					{
			      PlayComment("bantal", 0);
					}
					else if ((listSoal[1] - 1) == 2)
					{
			      PlayComment("bed", 0);
					}
					else if ((listSoal[1] - 1) == 3)
					{
			      PlayComment("boneka", 0);
					}
					else if ((listSoal[1] - 1) == 4)
					{
			      PlayComment("jam", 0);
					}
					else if ((listSoal[1] - 1) == 5)
					{
			      PlayComment("lemari", 0);
					}

		      }
		      else if (randomLatar == 3)
		      {
		        objekLatar3[listSoal[0] - 1].gotoAndStop(0);
		        objekLatar3[listSoal[1] - 1].gotoAndStop(1);
					if ((listSoal[1] - 1) == 0)
					{
			      PlayComment("buku", 0);
					}
					else if ((listSoal[1] - 1) == 1)
					{
			      PlayComment("gambar", 0);
					}
					else if ((listSoal[1] - 1) == 2)
					{
			      PlayComment("kaca", 0);
					}
					else if ((listSoal[1] - 1) == 3)
					{
			      PlayComment("kipas", 0);
					}
					else if ((listSoal[1] - 1) == 4)
					{
			      PlayComment("lampu", 0);
					}
					else if ((listSoal[1] - 1) == 5)
					{
			      PlayComment("pensil", 0);
					}
					else if ((listSoal[1] - 1) == 6)
					{
			      PlayComment("pot", 0);
					}

		      }
		      else if (randomLatar == 4)
		      {
		        objekLatar4[listSoal[0] - 1].gotoAndStop(0);
		        objekLatar4[listSoal[1] - 1].gotoAndStop(1);
					if ((listSoal[1] - 1) == 0)
					{
			      PlayComment("jendela", 0);
					}
					else if ((listSoal[1] - 1) == 6)
					{
			      PlayComment("kapur", 0);
					}
					else if ((listSoal[1] - 1) == 1)
					{
			      PlayComment("kursi", 0);
					}
					else if ((listSoal[1] - 1) == 2)
					{
			      PlayComment("meja", 0);
					}
					else if ((listSoal[1] - 1) == 3)
					{
			      PlayComment("papan", 0);
					}
					else if ((listSoal[1] - 1) == 4)
					{
			      PlayComment("penghapus", 0);
					}
					else if ((listSoal[1] - 1) == 5)
					{
			      PlayComment("pintu", 0);
					}

		      }
		      else if (randomLatar == 5)
		      {
		        objekLatar5[listSoal[0] - 1].gotoAndStop(0);
		        objekLatar5[listSoal[1] - 1].gotoAndStop(1);
					if ((listSoal[1] - 1) == 0)
					{
			      PlayComment("awan", 0);
					}
					else if ((listSoal[1] - 1) == 1)
					{
			      PlayComment("batu", 0);
					}
					else if ((listSoal[1] - 1) == 2)
					{
			      PlayComment("bunga", 0);
					}
					else if ((listSoal[1] - 1) == 3)
					{
			      PlayComment("matahari", 0);
					}
					else if ((listSoal[1] - 1) == 4)
					{
			      PlayComment("pagar", 0);
					}
					else if ((listSoal[1] - 1) == 5)
					{
			      PlayComment("pohon", 0);
					}
					else if ((listSoal[1] - 1) == 6)
					{
			      PlayComment("rumput", 0);
					}
		      }
					
					// Review, third item next.
					urut = 45;
				}
			break;
			
			case 45:
				// Review, third item: unhighlights the second, then highlights the third and names
				// it.
				if (!komentar_GKenalBenda.isPlaying)
				{
		      if (randomLatar == 1)
		      {
		        objekLatar1[listSoal[1] - 1].gotoAndStop(0);
		        objekLatar1[listSoal[2] - 1].gotoAndStop(1);
					if ((listSoal[2] - 1) == 0)
					{
			      PlayComment("embel", 0);
					}
					else if ((listSoal[2] - 1) == 1)
					{
			      PlayComment("gayung", 0);
					}
					else if ((listSoal[2] - 1) == 2)
					{
			      PlayComment("handuk", 0);
					}
					else if ((listSoal[2] - 1) == 3)
					{
			      PlayComment("odol", 0);
					}
					else if ((listSoal[2] - 1) == 4)
					{
			      PlayComment("sabun", 0);
					}
					else if ((listSoal[2] - 1) == 5)
					{
			      PlayComment("shampo", 0);
					}
					else if ((listSoal[2] - 1) == 6)
					{
			      PlayComment("sikatGigi", 0);
					}
					else if ((listSoal[2] - 1) == 7)
					{
			      PlayComment("sisir", 0);
					}
		      }
		      else if (randomLatar == 2)
		      {
		        objekLatar2[listSoal[1] - 1].gotoAndStop(0);
		        objekLatar2[listSoal[2] - 1].gotoAndStop(1);
					if ((listSoal[2] - 1) == 0)
					{
			      PlayComment("baju", 0);
					}
					else if ((listSoal[2] - 1) == 1)
					{
			      PlayComment("bantal", 0);
					}
					else if ((listSoal[2] - 1) == 2)
					{
			      PlayComment("bed", 0);
					}
					else if ((listSoal[2] - 1) == 3)
					{
			      PlayComment("boneka", 0);
					}
					else if ((listSoal[2] - 1) == 4)
					{
			      PlayComment("jam", 0);
					}
					else if ((listSoal[2] - 1) == 5)
					{
			      PlayComment("lemari", 0);
					}

		      }
		      else if (randomLatar == 3)
		      {
		        objekLatar3[listSoal[1] - 1].gotoAndStop(0);
		        objekLatar3[listSoal[2] - 1].gotoAndStop(1);
					if ((listSoal[2] - 1) == 0)
					{
			      PlayComment("buku", 0);
					}
					else if ((listSoal[2] - 1) == 1)
					{
			      PlayComment("gambar", 0);
					}
					else if ((listSoal[2] - 1) == 2)
					{
			      PlayComment("kaca", 0);
					}
					else if ((listSoal[2] - 1) == 3)
					{
			      PlayComment("kipas", 0);
					}
					else if ((listSoal[2] - 1) == 4)
					{
			      PlayComment("lampu", 0);
					}
					else if ((listSoal[2] - 1) == 5)
					{
			      PlayComment("pensil", 0);
					}
					else if ((listSoal[2] - 1) == 6)
					{
			      PlayComment("pot", 0);
					}

		      }
		      else if (randomLatar == 4)
		      {
		        objekLatar4[listSoal[1] - 1].gotoAndStop(0);
		        objekLatar4[listSoal[2] - 1].gotoAndStop(1);
					if ((listSoal[2] - 1) == 0)
					{
			      PlayComment("jendela", 0);
					}
					else if ((listSoal[2] - 1) == 6)
					{
			      PlayComment("kapur", 0);
					}
					else if ((listSoal[2] - 1) == 1)
					{
			      PlayComment("kursi", 0);
					}
					else if ((listSoal[2] - 1) == 2)
					{
			      PlayComment("meja", 0);
					}
					else if ((listSoal[2] - 1) == 3)
					{
			      PlayComment("papan", 0);
					}
					else if ((listSoal[2] - 1) == 4)
					{
			      PlayComment("penghapus", 0);
					}
					else if ((listSoal[2] - 1) == 5)
					{
			      PlayComment("pintu", 0);
					}

		      }
		      else if (randomLatar == 5)
		      {
		        objekLatar5[listSoal[1] - 1].gotoAndStop(0);
		        objekLatar5[listSoal[2] - 1].gotoAndStop(1);
					if ((listSoal[2] - 1) == 0)
					{
			      PlayComment("awan", 0);
					}
					else if ((listSoal[2] - 1) == 1)
					{
			      PlayComment("batu", 0);
					}
					else if ((listSoal[2] - 1) == 2)
					{
			      PlayComment("bunga", 0);
					}
					else if ((listSoal[2] - 1) == 3)
					{
			      PlayComment("matahari", 0);
					}
					else if ((listSoal[2] - 1) == 4)
					{
			      PlayComment("pagar", 0);
					}
					else if ((listSoal[2] - 1) == 5)
					{
			      PlayComment("pohon", 0);
					}
					else if ((listSoal[2] - 1) == 6)
					{
			      PlayComment("rumput", 0);
					}
		      }
					
					// Review, fourth item next.
					urut = 50;
				}
			break;
			
			case 50:
				// Review, fourth item: unhighlights the third, then highlights the fourth and
				// names it.
				if (!komentar_GKenalBenda.isPlaying)
				{
		      if (randomLatar == 1)
		      {
		        objekLatar1[listSoal[2] - 1].gotoAndStop(0);
		        objekLatar1[listSoal[3] - 1].gotoAndStop(1);
					if ((listSoal[3] - 1) == 0)
					{
			      PlayComment("embel", 0);
					}
					else if ((listSoal[3] - 1) == 1)
					{
			      PlayComment("gayung", 0);
					}
					else if ((listSoal[3] - 1) == 2)
					{
			      PlayComment("handuk", 0);
					}
					else if ((listSoal[3] - 1) == 3)
					{
			      PlayComment("odol", 0);
					}
					else if ((listSoal[3] - 1) == 4)
					{
			      PlayComment("sabun", 0);
					}
					else if ((listSoal[3] - 1) == 5)
					{
			      PlayComment("shampo", 0);
					}
					else if ((listSoal[3] - 1) == 6)
					{
			      PlayComment("sikatGigi", 0);
					}
					else if ((listSoal[3] - 1) == 7)
					{
			      PlayComment("sisir", 0);
					}
		      }
		      else if (randomLatar == 2)
		      {
		        objekLatar2[listSoal[2] - 1].gotoAndStop(0);
		        objekLatar2[listSoal[3] - 1].gotoAndStop(1);
					if ((listSoal[3] - 1) == 0)
					{
			      PlayComment("baju", 0);
					}
					else if ((listSoal[3] - 1) == 1)
					{
			      PlayComment("bantal", 0);
					}
					else if ((listSoal[3] - 1) == 2)
					{
			      PlayComment("bed", 0);
					}
					else if ((listSoal[3] - 1) == 3)
					{
			      PlayComment("boneka", 0);
					}
					else if ((listSoal[3] - 1) == 4)
					{
			      PlayComment("jam", 0);
					}
					else if ((listSoal[3] - 1) == 5)
					{
			      PlayComment("lemari", 0);
					}
		      }
		      else if (randomLatar == 3)
		      {
		        objekLatar3[listSoal[2] - 1].gotoAndStop(0);
		        objekLatar3[listSoal[3] - 1].gotoAndStop(1);
					if ((listSoal[3] - 1) == 0)
					{
			      PlayComment("buku", 0);
					}
					else if ((listSoal[3] - 1) == 1)
					{
			      PlayComment("gambar", 0);
					}
					else if ((listSoal[3] - 1) == 2)
					{
			      PlayComment("kaca", 0);
					}
					else if ((listSoal[3] - 1) == 3)
					{
			      PlayComment("kipas", 0);
					}
					else if ((listSoal[3] - 1) == 4)
					{
			      PlayComment("lampu", 0);
					}
					else if ((listSoal[3] - 1) == 5)
					{
			      PlayComment("pensil", 0);
					}
					else if ((listSoal[3] - 1) == 6)
					{
			      PlayComment("pot", 0);
					}
		      }
		      else if (randomLatar == 4)
		      {
		        objekLatar4[listSoal[2] - 1].gotoAndStop(0);
		        objekLatar4[listSoal[3] - 1].gotoAndStop(1);
					if ((listSoal[3] - 1) == 0)
					{
			      PlayComment("jendela", 0);
					}
					else if ((listSoal[3] - 1) == 6)
					{
			      PlayComment("kapur", 0);
					}
					else if ((listSoal[3] - 1) == 1)
					{
			      PlayComment("kursi", 0);
					}
					else if ((listSoal[3] - 1) == 2)
					{
			      PlayComment("meja", 0);
					}
					else if ((listSoal[3] - 1) == 3)
					{
			      PlayComment("papan", 0);
					}
					else if ((listSoal[3] - 1) == 4)
					{
			      PlayComment("penghapus", 0);
					}
					else if ((listSoal[3] - 1) == 5)
					{
			      PlayComment("pintu", 0);
					}
		      }
		      else if (randomLatar == 5)
		      {
		        objekLatar5[listSoal[2] - 1].gotoAndStop(0);
		        objekLatar5[listSoal[3] - 1].gotoAndStop(1);
					if ((listSoal[3] - 1) == 0)
					{
			      PlayComment("awan", 0);
					}
					else if ((listSoal[3] - 1) == 1)
					{
			      PlayComment("batu", 0);
					}
					else if ((listSoal[3] - 1) == 2)
					{
			      PlayComment("bunga", 0);
					}
					else if ((listSoal[3] - 1) == 3)
					{
			      PlayComment("matahari", 0);
					}
					else if ((listSoal[3] - 1) == 4)
					{
			      PlayComment("pagar", 0);
					}
					else if ((listSoal[3] - 1) == 5)
					{
			      PlayComment("pohon", 0);
					}
					else if ((listSoal[3] - 1) == 6)
					{
			      PlayComment("rumput", 0);
					}
		      }
					
					// Ends the review after this clip.
					urut = 55;
				}
			break;
			
			case 55:
				// After the last name, clears the fourth highlight and plays the round-complete
				// comment.
				if (!komentar_GKenalBenda.isPlaying)
				{
					if (randomLatar == 1)
          {
	          objekLatar1[listSoal[3] - 1].gotoAndStop(0);
					}
          else if (randomLatar == 2)
          {
	          objekLatar2[listSoal[3] - 1].gotoAndStop(0);
          }
          else if (randomLatar == 3)
          {
	          objekLatar3[listSoal[3] - 1].gotoAndStop(0);
          }
          else if (randomLatar == 4)
          {
	          objekLatar4[listSoal[3] - 1].gotoAndStop(0);
          }
          else if (randomLatar == 5)
          {
	          objekLatar5[listSoal[3] - 1].gotoAndStop(0);
          }
					
					PlayComment("selesai", 0);
					urut = 60;
				}
			break;
			
			case 60:
				// Waits for the round-complete clip before changing background.
				if (!komentar_GKenalBenda.isPlaying)
				{
		      urut = 70;
				}
			break;
			
			case 70:
				// Resets all round state. A new prompt is queued through urutComment 10,
				// lagiSebutinSoal makes urut case 10 wait for it, and clicks stay closed until an
				// item is named.
				urut = 0;
				
				urutComment = 10;
				lagiSebutinSoal = true;
				firstKlik = true;
				bolePilih = false;
				jlhBenar = 0;
				idxKlik = -1;
				for (int i = 0; i < 4; i++)
				{
					listSoal[i] = -1;
				}
				
			if (randomLatar == 1)
			{
				// Sends the finished background to a z behind 805, with a different value for each
				// background (806 to 810).
				latar[randomLatar-1].transform.position = new Vector3(latar[randomLatar-1].transform.position.x,latar[randomLatar-1].transform.position.y,806f);
				
				//JADIKAN OBJEK TERSEMBUNYI
				for(int idx=0; idx<objekLatar1.Length; idx++)
				{
					// Moves every object of the finished background, including those that never
					// took part, to -1000,-1000 out of view, keeping each z.
					objekLatar1[idx].transform.position = new Vector3(-1000f, -1000f, objekLatar1[idx].transform.position.z); // (X,Y,Z)
				}
			}
			else if (randomLatar == 2)
			{
				latar[randomLatar-1].transform.position = new Vector3(latar[randomLatar-1].transform.position.x,latar[randomLatar-1].transform.position.y,807f);
				
				//JADIKAN OBJEK TERSEMBUNYI
				for(int idx=0; idx<objekLatar2.Length; idx++)
				{
					objekLatar2[idx].transform.position = new Vector3(-1000f, -1000f, objekLatar2[idx].transform.position.z); // (X,Y,Z)
				}
			}
			else if (randomLatar == 3)
			{
				latar[randomLatar-1].transform.position = new Vector3(latar[randomLatar-1].transform.position.x,latar[randomLatar-1].transform.position.y,808f);
				
				//JADIKAN OBJEK TERSEMBUNYI
				for(int idx=0; idx<objekLatar3.Length; idx++)
				{
					objekLatar3[idx].transform.position = new Vector3(-1000f, -1000f, objekLatar3[idx].transform.position.z); // (X,Y,Z)
				}
			}
			else if (randomLatar == 4)
			{
				latar[randomLatar-1].transform.position = new Vector3(latar[randomLatar-1].transform.position.x,latar[randomLatar-1].transform.position.y,809f);
				
				//JADIKAN OBJEK TERSEMBUNYI
				for(int idx=0; idx<objekLatar4.Length; idx++)
				{
					objekLatar4[idx].transform.position = new Vector3(-1000f, -1000f, objekLatar4[idx].transform.position.z); // (X,Y,Z)
				}
			}
			else if (randomLatar == 5)
			{
				latar[randomLatar-1].transform.position = new Vector3(latar[randomLatar-1].transform.position.x,latar[randomLatar-1].transform.position.y,810f);
				
				//JADIKAN OBJEK TERSEMBUNYI
				for(int idx=0; idx<objekLatar5.Length; idx++)
				{
					objekLatar5[idx].transform.position = new Vector3(-1000f, -1000f, objekLatar5[idx].transform.position.z); // (X,Y,Z)
				}
			}
			
				// Steps to the next background in a cycle, for example 3 becomes 4 and 5 becomes
				// 1. The new one is then brought to z 805.
				randomLatar = (randomLatar % 5) + 1;
				latar[randomLatar-1].transform.position = new Vector3(latar[randomLatar-1].transform.position.x,latar[randomLatar-1].transform.position.y,805f);
			
			//LATAR 1
			if (randomLatar == 1)
			{
        objekLatar1[0].transform.position = new Vector3(-207.0954f, -188.059f, objekLatar1[0].transform.position.z); // (X,Y,Z)
        objekLatar1[1].transform.position = new Vector3(210.6974f, -152.8409f, objekLatar1[1].transform.position.z); // (X,Y,Z)
        objekLatar1[2].transform.position = new Vector3(332.1714f, -50.19368f, objekLatar1[2].transform.position.z); // (X,Y,Z)
        objekLatar1[3].transform.position = new Vector3(-301.9139f, 62.16094f, objekLatar1[3].transform.position.z); // (X,Y,Z)
        objekLatar1[4].transform.position = new Vector3(-6.029314f, 57.27848f, objekLatar1[4].transform.position.z); // (X,Y,Z)
        objekLatar1[5].transform.position = new Vector3(261.0261f, -11.50853f, objekLatar1[5].transform.position.z); // (X,Y,Z)
        objekLatar1[6].transform.position = new Vector3(-298.3684f, 56.55973f, objekLatar1[6].transform.position.z); // (X,Y,Z)
        objekLatar1[7].transform.position = new Vector3(-333.1093f, 14.46671f, objekLatar1[7].transform.position.z); // (X,Y,Z)
        objekLatar1[8].transform.position = new Vector3(-302.1741f, 63.89161f, objekLatar1[8].transform.position.z); // (X,Y,Z)
        objekLatar1[9].transform.position = new Vector3(-301.2019f, 49.3455f, objekLatar1[9].transform.position.z); // (X,Y,Z)
				
        jlhBarang = 8;
        // Registers the handler again, because klikObjekLatar removes it from each correctly found
        // object. The names are written again with the same numbers.
        for (int idx = 0; idx < 8; idx++)
        {
          objekLatar1[idx].SetValueChangedDelegate(klikObjekLatar);
          objekLatar1[idx].name = "objekLatar1_" + (idx + 1);
        }
        // The next Update picks a new start item and a new listSoal for this background.
        urut = 5;
			}
			//LATAR 2
			else if (randomLatar == 2)
			{
				//LATAR YANG DIGANTI (PAVILIUN KUNING)
        objekLatar2[0].transform.position = new Vector3(227.9895f, -138.8677f, objekLatar2[0].transform.position.z); // (X,Y,Z)
        objekLatar2[1].transform.position = new Vector3(277.213f, -9.332203f, objekLatar2[1].transform.position.z); // (X,Y,Z)
        objekLatar2[2].transform.position = new Vector3(124.3611f, -76.69069f, objekLatar2[2].transform.position.z); // (X,Y,Z)
        objekLatar2[3].transform.position = new Vector3(158.0404f, 50.25412f, objekLatar2[3].transform.position.z); // (X,Y,Z)
        objekLatar2[4].transform.position = new Vector3(41.45844f, 39.89128f, objekLatar2[4].transform.position.z); // (X,Y,Z)
        objekLatar2[5].transform.position = new Vector3(-261.6547f, 109.8405f, objekLatar2[5].transform.position.z); // (X,Y,Z)
        objekLatar2[6].transform.position = new Vector3(106.2263f, -118.1421f, objekLatar2[6].transform.position.z); // (X,Y,Z)
				
        jlhBarang = 6;
        for (int idx = 0; idx < 6; idx++)
        {
          objekLatar2[idx].SetValueChangedDelegate(klikObjekLatar);
          objekLatar2[idx].name = "objekLatar2_" + (idx + 1);
        }
        urut = 5;
			}
			//LATAR 3
			else if (randomLatar == 3)
			{
				//LATAR YANG DIGANTI (RUANG KELUARGA BIRU)
        objekLatar3[0].transform.position = new Vector3(-160.463f, -120.5309f, objekLatar3[0].transform.position.z); // (X,Y,Z)
        objekLatar3[1].transform.position = new Vector3(286.0776f, 178.4243f, objekLatar3[1].transform.position.z); // (X,Y,Z)
        objekLatar3[2].transform.position = new Vector3(-202.0897f, 102.7395f, objekLatar3[2].transform.position.z); // (X,Y,Z)
        objekLatar3[3].transform.position = new Vector3(335.2727f, 11.91766f, objekLatar3[3].transform.position.z); // (X,Y,Z)
        objekLatar3[4].transform.position = new Vector3(28.74918f, 231.4037f, objekLatar3[4].transform.position.z); // (X,Y,Z)
        objekLatar3[5].transform.position = new Vector3(77.94431f, -25.92479f, objekLatar3[5].transform.position.z); // (X,Y,Z)
        objekLatar3[6].transform.position = new Vector3(40.10188f, 64.89704f, objekLatar3[6].transform.position.z); // (X,Y,Z)
				
        jlhBarang = 7;
        // All seven objects on this background take part again.
        for (int idx = 0; idx < 7; idx++)
        {
          objekLatar3[idx].SetValueChangedDelegate(klikObjekLatar);
          objekLatar3[idx].name = "objekLatar3_" + (idx + 1);
        }
        urut = 5;
			}
			//LATAR 4
			else if (randomLatar == 4)
			{
				//LATAR YANG DIGANTI (KELAS ORANGE)
        objekLatar4[0].transform.position = new Vector3(262.8073f, 85.42796f, objekLatar4[0].transform.position.z); // (X,Y,Z)
        objekLatar4[1].transform.position = new Vector3(254.798f, -191.2991f, objekLatar4[1].transform.position.z); // (X,Y,Z)
        objekLatar4[2].transform.position = new Vector3(-160.8865f, -170.6864f, objekLatar4[2].transform.position.z); // (X,Y,Z)
        objekLatar4[3].transform.position = new Vector3(-244.2811f, 103.5802f, objekLatar4[3].transform.position.z); // (X,Y,Z)
        objekLatar4[4].transform.position = new Vector3(-335.103f, 12.75842f, objekLatar4[4].transform.position.z); // (X,Y,Z)       
        objekLatar4[5].transform.position = new Vector3(103.8692f, 31f, objekLatar4[5].transform.position.z); // (X,Y,Z)
        objekLatar4[6].transform.position = new Vector3(-134.5381f, 39.2481f, objekLatar4[6].transform.position.z); // (X,Y,Z)
				
        jlhBarang = 6;
        // As in Start, only the first six of seven objects get a handler and a name here.
        for (int idx = 0; idx < 6; idx++)
        {
          objekLatar4[idx].SetValueChangedDelegate(klikObjekLatar);
 	        objekLatar4[idx].name = "objekLatar4_" + (idx + 1);
        }
        urut = 5;
			}
			//LATAR 5
			else if (randomLatar == 5)
			{
				//LATAR YANG DIGANTI (TAMAN BUNGA)
				objekLatar5[0].transform.position = new Vector3(-84.82315f, 242.9624f, objekLatar5[0].transform.position.z); // (X,Y,Z)
				objekLatar5[1].transform.position = new Vector3(-168.9133f, -108.2377f, objekLatar5[1].transform.position.z); // (X,Y,Z)
				objekLatar5[2].transform.position = new Vector3(152.6078f, -113.1841f, objekLatar5[2].transform.position.z); // (X,Y,Z)
				objekLatar5[3].transform.position = new Vector3(-302.4683f, 233.0694f, objekLatar5[3].transform.position.z); // (X,Y,Z)
				objekLatar5[4].transform.position = new Vector3(1.740208f, -259.1053f, objekLatar5[4].transform.position.z); // (X,Y,Z)
				objekLatar5[5].transform.position = new Vector3(226.805f, 146.506f, objekLatar5[5].transform.position.z); // (X,Y,Z)
				objekLatar5[6].transform.position = new Vector3(254.0107f, -81.03203f, objekLatar5[6].transform.position.z); // (X,Y,Z)				

				jlhBarang = 7;
				for (int idx = 0; idx < 7; idx++)
				{
					objekLatar5[idx].SetValueChangedDelegate(klikObjekLatar);
					objekLatar5[idx].name = "objekLatar5_" + (idx + 1);
				}
				// All seven objects on this background are reset and reused.
				urut = 5;
			}
			break;
			
    }
		
  }

  /// <summary>
  /// Click handler for the background objects. It acts only when the opening narration is over, the
  /// item has been named and no click has been judged yet for this question. It compares the last
  /// character of the object's name with strIdxCari, sends urut to 20 for a match or 15 otherwise,
  /// records idxKlik and closes the gate.
  /// </summary>
  public void klikObjekLatar(IUIObject obj)
  {
		if (!lagiDijelasin && !firstKlik && bolePilih)
		{
	    // For example, the name "objekLatar3_4" gives "4", which matches when strIdxCari is "4".
	    if (obj.name.Substring(obj.name.Length - 1, 1) == strIdxCari)
	    {
				// Removes the handler from a found object so that later clicks on it are ignored
				// for the rest of this background.
				obj.RemoveValueChangedDelegate(klikObjekLatar);
	      print("BENAR");
				urut = 20;
	    }
	    else
	    {
	      print("SALAH");
				urut = 15;
	    }
			
			// Cases 15, 16 and 20 use this number to reach the clicked object at index idxKlik -
			// 1.
			idxKlik = konversiKeInteger(obj.name.Substring(obj.name.Length - 1, 1));

	    // Closes the gate so that a second click before the state machine reacts is ignored. Case
	    // 10, 15 or 25 opens it again.
	    bolePilih = false;
		}
  }
	
  /// <summary>
  /// Maps the strings "1" to "15" to their int values and returns -1 for anything else.
  /// klikObjekLatar passes only one character, so from there only 1 to 9 or -1 can result.
  /// </summary>
  public int konversiKeInteger(string nilai)
  {
    if (nilai == "1")
    {
      return 1;
    }
    else if (nilai == "2")
    {
      return 2;
    }
    else if (nilai == "3")
    {
      return 3;
    }
    else if (nilai == "4")
    {
      return 4;
    }
    else if (nilai == "5")
    {
      return 5;
    }
    else if (nilai == "6")
    {
      return 6;
    }
    else if (nilai == "7")
    {
      return 7;
    }
    else if (nilai == "8")
    {
      return 8;
    }
    else if (nilai == "9")
    {
      return 9;
    }
    else if (nilai == "10")
    {
      return 10;
    }
    else if (nilai == "11")
    {
      return 11;
    }
    else if (nilai == "12")
    {
      return 12;
    }
    else if (nilai == "13")
    {
      return 13;
    }
    else if (nilai == "14")
    {
      return 14;
    }
    else if (nilai == "15")
    {
      return 15;
    }
    else
    {
      return -1;
    }
  }

  /// <summary>
  /// Called every 40 seconds by InvokeRepeating. PlayComment plays "semangat" only when no clip is
  /// playing and the language is "Indo" or "Eng", so encouragement never cuts off other speech.
  /// </summary>
  void penyemangat()
  {
    PlayComment("semangat", 0);
  }

  /// <summary>
  /// Called every 50 seconds unless OnGUI restarts the timer. "takReaksi" passes PlayComment's
  /// gate, so it replaces whatever clip is playing.
  /// </summary>
  void gadaReaksi()
  {
    PlayComment("takReaksi", 0);
  }

	/// <summary>
	/// Same effect as penyemangat: an encouragement comment played only when the comment source is
	/// silent.
	/// </summary>
	void PlayCommentSemangat()
	{
		PlayComment("semangat", 0);
	}
	
	/// <summary>
	/// Turns a comment key into a clip index and plays that clip on the comment source, after
	/// lowering the music volume. Keys that name an item always map to one fixed index. Other keys
	/// pick from a small range at random so the same line is not always repeated. Every call in
	/// this class passes a delay of 0.
	/// </summary>
	void PlayComment(string tipeKomen, float delay)
	{
		int soundIdx = -1;
		
		// Only "semangat" is held back, when a clip is playing or the language is unknown. Every
		// other key always sets komenSekarang and is processed.
		if ((tipeKomen != "semangat") || (gameLang == "Indo" && !komentar_GKenalBenda.isPlaying) || (gameLang == "Eng" && !komentar_GKenalBenda.isPlaying))
		{
			komenSekarang = tipeKomen;
	
			if (tipeKomen == "penjelasan")
			{
				// Index 0 is the opening narration.
				soundIdx = 0;
			}
			else if (tipeKomen == "sebutSoal")
			{
				// An int range leaves out the upper bound, so this picks index 1 or 2.
				soundIdx = Random.Range(1, 3);
			}
			else if (tipeKomen == "salah")
			{
				// Picks 43 or 44 at random.
				soundIdx = Random.Range(43, 45);
			}
			else if (tipeKomen == "benar")
			{
				// Picks 40, 41 or 42 at random.
				soundIdx = Random.Range(40, 43);
			}
			else if (tipeKomen == "selesai")
			{
				// Picks 45 or 46 at random.
				soundIdx = Random.Range(45, 47);
			}
			else if (tipeKomen == "semangat")
			{
				// Picks 47 or 48 at random.
				soundIdx = Random.Range(47, 49);
			}
			else if (tipeKomen == "takReaksi")
			{
				// Picks 49 or 50 at random.
				soundIdx = Random.Range(49, 51);
			}
			else if (tipeKomen == "keluar")
			{
				// Picks 51 or 52 at random. This is the highest index chosen, which sets the
				// minimum length of both clip arrays.
				soundIdx = Random.Range(51, 53);
			}
			else if (tipeKomen == "embel")
			{
				// From here on, each item key has its own fixed index. These same keys are used in
				// urut case 10 and in the review states.
				soundIdx = 18;
			}
			else if (tipeKomen == "gayung")
			{
				soundIdx = 19;
			}
			else if (tipeKomen == "handuk")
			{
				soundIdx = 20;
			}
			else if (tipeKomen == "odol")
			{
				soundIdx = 21;
			}
			else if (tipeKomen == "sabun")
			{
				soundIdx = 22;
			}
			else if (tipeKomen == "shampo")
			{
				soundIdx = 23;
			}
			else if (tipeKomen == "sikatGigi")
			{
				soundIdx = 24;
			}
			else if (tipeKomen == "sisir")
			{
				soundIdx = 25;
			}
			else if (tipeKomen == "baju")
			{
				soundIdx = 12;
			}
			else if (tipeKomen == "bantal")
			{
				soundIdx = 13;
			}
			else if (tipeKomen == "bed")
			{
				soundIdx = 17;
			}
			else if (tipeKomen == "boneka")
			{
				soundIdx = 14;
			}
			else if (tipeKomen == "jam")
			{
				soundIdx = 15;
			}
			else if (tipeKomen == "lemari")
			{
				soundIdx = 16;
			}
			else if (tipeKomen == "buku")
			{
				soundIdx = 3;
			}
			else if (tipeKomen == "gambar")
			{
				soundIdx = 9;
			}
			else if (tipeKomen == "kaca")
			{
				soundIdx = 5;
			}
			else if (tipeKomen == "kipas")
			{
				soundIdx = 6;
			}
			else if (tipeKomen == "lampu")
			{
				soundIdx = 8;
			}
			else if (tipeKomen == "pensil")
			{
				soundIdx = 11;
			}
			else if (tipeKomen == "pot")
			{
				soundIdx = 4;
			}
			else if (tipeKomen == "jendela")
			{
				soundIdx = 34;
			}
			else if (tipeKomen == "kapur")
			{
				soundIdx = 35;
			}
			else if (tipeKomen == "kursi")
			{
				soundIdx = 7;
			}
			else if (tipeKomen == "meja")
			{
				soundIdx = 36;
			}
			else if (tipeKomen == "papan")
			{
				soundIdx = 37;
			}
			else if (tipeKomen == "penghapus")
			{
				soundIdx = 38;
			}
			else if (tipeKomen == "pintu")
			{
				soundIdx = 39;
			}
			else if (tipeKomen == "awan")
			{
				soundIdx = 26;
			}
			else if (tipeKomen == "batu")
			{
				soundIdx = 27;
			}
			else if (tipeKomen == "bunga")
			{
				soundIdx = 28;
			}
			else if (tipeKomen == "matahari")
			{
				soundIdx = 29;
			}
			else if (tipeKomen == "pagar")
			{
				soundIdx = 30;
			}
			else if (tipeKomen == "pohon")
			{
				soundIdx = 31;
			}
			else if (tipeKomen == "rumput")
			{
				soundIdx = 32;
			}
			
			// The music is lowered for every accepted comment, including "semangat" and
			// "takReaksi".
			bgm_GKenalBenda.audioSource.volume = volumeBGMWhenCommenting;
			
			// The same soundIdx indexes whichever array matches the language. An unknown language
			// leaves the current clip untouched.
			if (gameLang == "Indo")
			{
				komentar_GKenalBenda.GetComponent<AudioSource>().clip = komentar_listIndo[soundIdx];
				// Play takes an unsigned delay, and every call in this class passes 0, so the clip
				// starts at once and replaces any clip still playing.
				komentar_GKenalBenda.Play((ulong)delay);
			}
			else if (gameLang == "Eng")
			{
				komentar_GKenalBenda.GetComponent<AudioSource>().clip = komentar_listEng[soundIdx];
				komentar_GKenalBenda.Play((ulong)delay);
			}
		}
	}
	
  /// <summary>
  /// Runs for each GUI event. On a mouse event it may stop the current comment and always restarts
  /// the no-reaction timer.
  /// </summary>
  void OnGUI()
  {
		Event myEvent = Event.current;
		
		if (myEvent.isMouse)
		{
			if (komentar_GKenalBenda.isPlaying)
			{
				// Only these keys can be skipped by a click. Prompts and item names are not in the
				// list, so they always play to the end, and states waiting on isPlaying stay in
				// step with them.
				if (komenSekarang == "penjelasan" || komenSekarang == "salah" || komenSekarang == "benar" || komenSekarang == "selesai" || komenSekarang == "semangat" || komenSekarang == "takReaksi" || komenSekarang == "keluar")
				{
					// Stopping the clip makes isPlaying false, so any state waiting on this
					// comment moves forward on the next Update.
					komentar_GKenalBenda.Stop();
				}
			}
			
      CancelInvoke("gadaReaksi");
      // Restarts the 50-second countdown, so "takReaksi" plays only after 50 seconds without mouse
      // input.
      InvokeRepeating("gadaReaksi", 50, 50);
		}
  }

  /// <summary>
  /// Handler for the bottom button. It raises the back flag that Update case 0 acts on in the next
  /// frame and shows the transparent box.
  /// </summary>
  void klikUI(IUIObject obj)
  {
    classUI.isCallUIBack = true;
    UIKotakTransparan.Hide(false);
  }
}
