/*
 * Runs a repeating drag-and-drop round in which the player feeds an animal its matching food,
 * while the bobby character gives voiced feedback in Indonesian or English. Start sets up the
 * language background, the click delegates and the opening explanation. Update then drives two
 * integer state machines: urutUI handles leaving to the menu, and urut steps each round through
 * spawning, opening the door, waiting for an answer, celebrating and cleaning up. DragDropProcess
 * judges each drop and moves urut into the success sequence, and PlayComment picks a voice clip
 * and a matching Bobby animation. Timed invokes add idle animal animations and encouragement, and
 * OnGUI restarts the encouragement timer on mouse input.
 */
using UnityEngine;

public class GMakananKesukaan : MonoBehaviour {
	
	public UIButton		UIBawah;
	public UIButton 	UIKotakTransparan;
	
	public BGM bgm_GMakananKesukaaan;
	
	public AudioSource sfx_GMakananKesukaan;
	public AudioClip[] sfx_list;
	public AudioSource komentar_GMakananKesukaan;
	public AudioClip[] komentar_listIndo;
	public AudioClip[] komentar_listEng;
	private float volumeBGMWhenCommenting = 0.5f;
	/// <summary>
	/// Type of the last comment PlayComment started; OnGUI reads it so that a click cuts short only
	/// the opening explanation and not the feedback lines.
	/// </summary>
	private string komenSekarang=string.Empty;
	
	/**
		 * Gambar UI latar belakang instruksi bahasa Indo
		 */
		public UIButton myLatarIndo;
		
		/**
		 * Gambar UI latar belakang instruksi bahasa Inggris
		 */
		public UIButton myLatarEng;
	
	
	public PackedSprite myPintu;
	public PackedSprite myBobby;
	
	public UIButtonMaxi bobby;
	
	public UIButton myKotakTransparant;
	
	// untuk simpan UI button anak yang diinstantiate
	private UIButton myHewan;
	
	/// <summary>
	/// Its isCallUIBack flag links klikUI, which sets it, to the exit branch of Update, which polls
	/// it.
	/// </summary>
	private UI classUI = new UI();
	/// <summary>
	/// Start hides exactly five entries, so this array must keep at least five assigned buttons.
	/// </summary>
	public UIButton[] userInterface = new UIButton[5];
	
	private string sdhBerhasil="belum";
	string gameLang;
	
	/// <summary>
	/// urutUI is 0 while waiting for a back request, 5 while the farewell voice plays, and -5 once
	/// loading has started. urut has no case for 31 or -5, so it idles there until DragDropProcess
	/// or the exit branch moves it.
	/// </summary>
	int urutUI=0, urut=0;
	/// <summary>
	/// Current animal number from 1 to 15; it also selects the prefab, the correct food and the
	/// animal's sound in sfx_list.
	/// </summary>
	int randHewan=1;
	/// <summary>
	/// Indexed by food slot, the same index as randMakanan, not by screen position, so myMakanan[k]
	/// always shows food randMakanan[k].
	/// </summary>
	private UIButton[] myMakanan = new UIButton[3];
	private int[] randMakanan = new int[3];
	/// <summary>
	/// A rotation of 1, 2 and 3 giving, for left, middle and right, the 1-based food slot shown
	/// there.
	/// </summary>
	private int[] urutanMakanan = new int[3];
	
	/// <summary>
	/// Screen position of the food being dragged (0 left, 1 middle, 2 right), derived from its name
	/// on every drag event.
	/// </summary>
	int idxDrag;
	
	
	
	
	
	void Start()
	{
		 
		urutUI=0;
		UIKotakTransparan.Hide(true);
		
		for (int i=0;i<5;i++){
			userInterface[i].Hide(true);
		}
		
		classUI.isCallUIBack=false;
		
		UIBawah.SetValueChangedDelegate(klikUI);
		
		gameLang = classUI.gameLanguage;
		
		urut=0;
		
		if (gameLang=="Indo"){
			myLatarEng.Hide(true);
		} else {
			myLatarIndo.Hide(true);
		}
		
		
		
		// Integer Random.Range excludes the upper bound, so this gives 1 to 15; case 10 of Update
		// advances it once before the first animal is spawned.
		randHewan = Random.Range(1, 16);
		print("masi");
		bobby.playAnimCode("bb106"+gameLang);
		myKotakTransparant.SetValueChangedDelegate(klikKotakTransparant);
		PlayComment("penjelasan",0);
		print("masai");
	} 
	
	
	
	// Update is called once per frame
	void Update () {
			
			
		// Exit flow: a back request stops Bobby and the encouragement timer, plays the farewell
		// comment and parks urut at -5 so no new round starts; the scene loads only after that
		// voice finishes.
		switch(urutUI)
		{
			case 0:
				if (classUI.isCallUIBack==true)  {
					komentar_GMakananKesukaan.Stop();
					bobby.gotoAndStop(0);
					CancelInvoke("penyemangat");
					
					PlayComment("keluar",0);
					urut = -5;
					urutUI=5;
				}
			break;
			case 5:
				if (!komentar_GMakananKesukaan.isPlaying){
					classUI.isCallUIBack=false;
					GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
					Application.LoadLevel("loading");
					urutUI=-5;
					
				}
			break;
			
			case 10:
			break;
			
		}
		
		switch(urut) // dengan fungsi ini, tombol animal di hide sampai Bobby menyuruk kelar
		{
			case 0:
				// Shows the overlay while Bobby speaks; tapping it runs klikKotakTransparant,
				// which skips his animation and voice.
				myKotakTransparant.Hide(false);
				urut = 10;
				break;
			case 10:
		
				// Steps through the animals in a cycle rather than drawing a new random one, e.g.
				// 15 becomes 1 and 3 becomes 4.
				randHewan = randHewan % 15 + 1;
				
				switch(randHewan)
				{
					case 1:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimAnjing", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "anjing";
						randMakanan[0] = 1;
						break;
					case 2:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimAyam", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "ayam";
						randMakanan[0] = 2;
						break;
					case 3:
						// Animals 3, 8 and 11 have English prefab variants; the food animations
						// for the same numbers switch by language in case 25.
						if (gameLang == "Indo"){
							myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimBeruang", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						}else{
							myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimBeruangEng", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						}
						
						myHewan.name = "beruang";
						randMakanan[0] = 3;
						break;
					case 4:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimBurung", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "burung";
						randMakanan[0] = 4;
						break;
					case 5:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimKambing", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "kambing";
						randMakanan[0] = 5;
						break;
					case 6:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimKatak", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "katak";
						randMakanan[0] = 6;
						break;
					case 7:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimKelinci", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "kelinci";
						randMakanan[0] = 7;
						break;
					case 8:
						if (gameLang == "Indo"){
							myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimKucing", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						}else{
							myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimKucingEng", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						}
						myHewan.name = "kucing";
						randMakanan[0] = 8;
						break;
					case 9:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimMonyet", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "monyet";
						randMakanan[0] = 9;
						break;
					case 10:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimPanda", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "panda";
						randMakanan[0] = 10;
						break;
					case 11:
						if (gameLang == "Indo"){
							myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimSemut", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						}else{
							myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimSemutEng", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						}
						myHewan.name = "semut";
						randMakanan[0] = 11;
						break;
					case 12:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimSinga", typeof(UIButton)), new Vector3(20f, 50f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "singa";
						randMakanan[0] = 12;
						break;
					case 13:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimTikus", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "tikus";
						randMakanan[0] = 13;
						break;
					case 14:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimTupai", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "tupai";
						randMakanan[0] = 14;
						break;
					case 15:
						myHewan = Instantiate(Resources.Load("GMakananKesukaan/btnAnimUlat", typeof(UIButton)), new Vector3(20f, 45f, 860f), Quaternion.identity) as UIButton;
						myHewan.name = "ulat";
						randMakanan[0] = 15;
						break;
				}
				// Restarted each round; DragDropProcess cancels it when the correct food is
				// dropped.
				InvokeRepeating("hewanIdle", 5, 5);
				
				urut=15;
				break;
			case 15:
				{
					PlaySFX(18,0);
					myPintu.PlayAnim("buka");
					urut=16;
				}
				break; 
			case 16:
				urut = 20;
				break; 
			case 20:
				
				// we only need to random two numbers, num 0 is the main "correct" answer
				randMakanan[1] = (randMakanan[0])%15 + 1;
				randMakanan[2] = (randMakanan[1])%15 + 1;
				
				// Random start from 1 to 3, then rotated, e.g. 2 gives [2, 3, 1].
				urutanMakanan[0] = Random.Range(1, 4);
				urutanMakanan[1] = (urutanMakanan[0])%3 + 1;
				urutanMakanan[2] = (urutanMakanan[1])%3 + 1;
				
				urut = 25;
				break; 
			case 25:
				
				// The left button goes into the slot named by urutanMakanan[0]. With [2, 3, 1],
				// left shows randMakanan[1], middle shows randMakanan[2] and right shows
				// randMakanan[0], the correct food.
				myMakanan[urutanMakanan[0]-1] = Instantiate(Resources.Load("GMakananKesukaan/btnMakanan", typeof(UIButton)), new Vector3(-240f, -235f, 801f), Quaternion.identity) as UIButton;
				
				// Food numbers 3, 8 and 11 use an English animation when gameLang is "Eng"; every
				// other case uses the plain "mkn" name.
				if (randMakanan[urutanMakanan[0]-1] == 3 || randMakanan[urutanMakanan[0]-1] == 8 || randMakanan[urutanMakanan[0]-1] == 11 ) {
					if (gameLang == "Eng") {
						myMakanan[urutanMakanan[0]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mknEng" + randMakanan[urutanMakanan[0]-1]);
					} else {
						myMakanan[urutanMakanan[0]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mkn" + randMakanan[urutanMakanan[0]-1]);
					}
				} else {
					myMakanan[urutanMakanan[0]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mkn" + randMakanan[urutanMakanan[0]-1]);
				}
				myMakanan[urutanMakanan[0]-1].SetDragDropDelegate(DragDropProcess);
				// DragDropProcess compares the drop target with this animal to tell whether the
				// food landed on it.
				myMakanan[urutanMakanan[0]-1].data = myHewan;
				// DragDropProcess reads this name back to find which screen position was dragged.
				myMakanan[urutanMakanan[0]-1].name = "makanan kiri";
				
				myMakanan[urutanMakanan[1]-1] = Instantiate(Resources.Load("GMakananKesukaan/btnMakanan", typeof(UIButton)), new Vector3(-18f, -235f, 801f), Quaternion.identity) as UIButton;
				
				if (randMakanan[urutanMakanan[1]-1] == 3 || randMakanan[urutanMakanan[1]-1] == 8 || randMakanan[urutanMakanan[1]-1] == 11 ) {
					if (gameLang == "Eng") {
						myMakanan[urutanMakanan[1]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mknEng" + randMakanan[urutanMakanan[1]-1]);
					} else {
						myMakanan[urutanMakanan[1]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mkn" + randMakanan[urutanMakanan[1]-1]);
					}
				} else {
					myMakanan[urutanMakanan[1]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mkn" + randMakanan[urutanMakanan[1]-1]);
				}
				
				myMakanan[urutanMakanan[1]-1].SetDragDropDelegate(DragDropProcess);
				myMakanan[urutanMakanan[1]-1].data = myHewan;
				myMakanan[urutanMakanan[1]-1].name = "makanan tengah";
				
				myMakanan[urutanMakanan[2]-1] = Instantiate(Resources.Load("GMakananKesukaan/btnMakanan", typeof(UIButton)), new Vector3(224f, -235f, 801f), Quaternion.identity) as UIButton;
				
				if (randMakanan[urutanMakanan[2]-1] == 3 || randMakanan[urutanMakanan[2]-1] == 8 || randMakanan[urutanMakanan[2]-1] == 11 ) {
					if (gameLang == "Eng") {
						myMakanan[urutanMakanan[2]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mknEng" + randMakanan[urutanMakanan[2]-1]);
					} else {
						myMakanan[urutanMakanan[2]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mkn" + randMakanan[urutanMakanan[2]-1]);
					}
				} else {
					myMakanan[urutanMakanan[2]-1].GetComponentInChildren<PackedSprite>().PlayAnim("mkn" + randMakanan[urutanMakanan[2]-1]);
				}
				
				myMakanan[urutanMakanan[2]-1].SetDragDropDelegate(DragDropProcess);
				myMakanan[urutanMakanan[2]-1].data = myHewan;
				myMakanan[urutanMakanan[2]-1].name = "makanan kanan";
				
			
			
				// Foods stay locked until Bobby finishes speaking, as checked in case 30.
				for (int idxMakanan=0; idxMakanan<3; idxMakanan++) {
					myMakanan[idxMakanan].isDraggable = false;
				}
			
				urut = 30;
				break;
			
			case 30: 
				if (!bobby.IsAnimating())
				{
					for (int idxMakanan=0; idxMakanan<3; idxMakanan++) {
						myMakanan[idxMakanan].isDraggable = true;
					}
					myKotakTransparant.Hide(true);
					// Encouragement every 20 seconds; OnGUI restarts this timer on each mouse
					// event.
					InvokeRepeating("penyemangat", 20, 20);
					urut = 31;
				}
				
				break;
			// Reached only from a correct drop, which first plays sfx 16; the animal's own sound
			// waits until that clip ends.
			case 32:
				if(!sfx_GMakananKesukaan.isPlaying)
				{
					print("ranHewan: "+randHewan);
					// The animal number doubles as the sfx index, so sfx_list entries 1 to 15 must
					// follow the animal numbering.
					PlaySFX(randHewan,0);
					myHewan.GetComponentInChildren<PackedSprite>().PlayAnim("benar");
					urut = 35;
				}
				break;
			case 35:
				if(!myHewan.GetComponentInChildren<PackedSprite>().IsAnimating())
				{
					myPintu.PlayAnim("tutup1");
					urut = 40;
				}
				break;
			case 40:
				if(!myPintu.IsAnimating())
				{
					myHewan.Hide(true);
					myHewan.GetComponentInChildren<PackedSprite>().Hide(true);
					myPintu.PlayAnim("tutup2");
					
					urut = 45;
				}
				break;
			case 45:
				if(!myPintu.IsAnimating())
				{
					
						
					
					urut = 100;
				}
				break;
			case 100:
				if(!bobby.IsAnimating())
				{
					// Waits for Bobby's praise to finish, then destroys all three foods and the
					// animal; setting urut to 0 starts the next round with the next animal.
					for (int idxMakanan=0; idxMakanan<3; idxMakanan++) {
						myMakanan[idxMakanan].RemoveDragDropDelegate(DragDropProcess);
						Destroy(myMakanan[idxMakanan].gameObject);
					}
					Destroy(myHewan.gameObject);
					
					Resources.UnloadUnusedAssets();
					CancelInvoke("penyemangat");
					urut = 0;
				}
				
				break;
			
		}
	}
	
	/// <summary>
	/// Handles every drag event of the food buttons. Only CancelDone, reached when a drag ends on a
	/// target, judges the answer; a correct match jumps the round machine to 32.
	/// </summary>
	public void DragDropProcess(EZDragDropParams parms)
	{
		UIButton drag = parms.dragObj as UIButton;
		// Every event moves the food to z 600; only the Cancelled event puts it back to z 860.
		drag.transform.position = new Vector3( drag.transform.position.x, drag.transform.position.y, 600f);
		
		// A name that matches none of the three keeps the previous idxDrag value.
		if (drag.name == "makanan kiri") {
			idxDrag = 0;
		}else if (drag.name == "makanan tengah") {
			idxDrag = 1;
		}else if (drag.name == "makanan kanan") {
			idxDrag = 2;
		}
		switch(parms.evt)
		{
			
			case EZDragDropEvent.Begin:
					PlaySFX(0,0);
				break;
				
			case EZDragDropEvent.Update:
				
				break;
				
			case EZDragDropEvent.DragEnter:
				break;
				
			case EZDragDropEvent.DragExit:
				break;
				
			case EZDragDropEvent.CancelDone:
				print("dropped");
				UIButton theObject = drag.Data as UIButton;
				// Data holds the animal set in case 25, so this is true only when the food was
				// dropped on the animal.
				if(theObject.gameObject == drag.DropTarget )
				{
					// Maps the screen position back to its food slot; with [2, 3, 1] and a drop
					// from the right, idxDrag 2 gives slot 0, the correct food.
					if (randMakanan[urutanMakanan[idxDrag]-1] == randMakanan[0])
					{
						
						PlaySFX(16, 0);
						drag.Hide(true);
						
						drag.GetComponentInChildren<PackedSprite>().Hide(true);
						myHewan.GetComponentInChildren<PackedSprite>().PlayAnim("wait");
						
						// Locks all foods so no second answer is judged during the celebration.
						for (int idxMakanan=0; idxMakanan<3; idxMakanan++) {
							myMakanan[idxMakanan].isDraggable = false;
						}
						CancelInvoke("hewanIdle");
						
						PlayComment("benar",0);
						urut = 32;
					}
					else // else untuk jawaban salah
					{	
						PlaySFX(17, 0);
						
						// A wrong food returns to its start and stays draggable for another try.
						drag.CancelDrag();
						
						myHewan.GetComponentInChildren<PackedSprite>().PlayAnim("salah");
						PlayComment("salah",0);
						
					}
				}
					
				break;
				
			case EZDragDropEvent.Dropped:
				break;
				
			case EZDragDropEvent.Cancelled:
				drag.transform.position = new Vector3( drag.transform.position.x, drag.transform.position.y, 860f);
				break;	
				
		}
	}
	
	/// <summary>
	/// Called every 5 seconds; plays idle only when the animal has no other animation running, so
	/// it never cuts off "benar" or "salah".
	/// </summary>
	void hewanIdle()
	{
		if(!myHewan.GetComponentInChildren<PackedSprite>().IsAnimating())
			myHewan.GetComponentInChildren<PackedSprite>().PlayAnim("idle");
	}
	
	void penyemangat()
	{
		PlayComment("semangat",0);
	}
	
	/// <summary>
	/// Tapping the overlay skips Bobby's current line by stopping both his animation and the voice.
	/// </summary>
	public void klikKotakTransparant(IUIObject obj)
	{
		if (bobby.IsAnimating()){
			bobby.gotoAndStop(0);
			komentar_GMakananKesukaan.Stop();
		}
	}
	
	private void PlaySFX(int index,float delay)
	{
		sfx_GMakananKesukaan.GetComponent<AudioSource>().clip = sfx_list[index];
		// The ulong overload of AudioSource.Play takes a delay in samples; every caller here
		// passes 0.
		sfx_GMakananKesukaan.Play((ulong)delay);
	} 
	
	private void PlayCommentSemangat()
	{
			PlayComment("semangat",0);
	} 
	
	/// <summary>
	/// Maps each comment type to a clip index, used for both language lists, and a Bobby animation:
	/// penjelasan 0, salah 1 to 3, benar 4 to 6, semangat 7 to 8, keluar 9 to 10.
	/// </summary>
	private void PlayComment(string tipeKomen,float delay)
	{
	 
	// Every type except semangat plays at once, cutting off any current voice. Encouragement plays
	// only when the voice source is idle and the language is Indo or Eng.
	if (tipeKomen !="semangat" || (gameLang == "Indo" &&  !komentar_GMakananKesukaan.isPlaying) || (gameLang == "Eng" &&  !komentar_GMakananKesukaan.isPlaying))
	{
		var indexIndo = -1;
		var indexEng = -1;
		
		komenSekarang = tipeKomen;
		
		
		if (tipeKomen =="penjelasan")   {
			
				indexIndo = 0;
				indexEng = 0;
			
			}
			else if (tipeKomen =="salah")   {
			
				// Gives 1 to 3; the other types use the same exclusive upper bound, e.g. (4, 7)
				// gives 4 to 6.
				var randKomen = Random.Range(1, 4);
			
				if (randKomen == 1) {
	
					indexIndo = 1;
					indexEng = 1;
					
					bobby.playAnimCode("bb107"+gameLang);
					
				} else if (randKomen == 2) {
					
					indexIndo = 2;
					indexEng = 2;
					bobby.playAnimCode("bb108"+gameLang);
	
				} else if (randKomen == 3) {
						indexIndo = 3;
						indexEng = 3;
						
						bobby.playAnimCode("bb109"+gameLang);
					
				}
			} else if (tipeKomen =="benar")   {
				
				var randKomen = Random.Range(4, 7);
			
				if (randKomen == 4) {
	
					indexIndo = 4;
					indexEng = 4;
					bobby.playAnimCode("bb110"+gameLang);
	
				} else if (randKomen == 5) {

					indexIndo = 5;
					indexEng = 5;
					bobby.playAnimCode("bb111"+gameLang);
	
				} else if (randKomen == 6) {

					indexIndo = 6;
					indexEng = 6;
					bobby.playAnimCode("bb112"+gameLang);
	
				}
			}
			else if (tipeKomen =="semangat")   {
				
				var randKomen = Random.Range(7, 9);
			
				if (randKomen == 7) {
	
					indexIndo = 7;
					indexEng = 7;
					bobby.playAnimCode("bb113"+gameLang);
	
				} else if (randKomen == 8) {
	
					indexIndo = 8;
					indexEng = 8;
					bobby.playAnimCode("bb114"+gameLang);
	
				} 
			}
			else if (tipeKomen =="keluar")   {
				
				var randKomen = Random.Range(9, 11);
			
				if (randKomen == 9) {
	
					indexIndo = 9;
					indexEng = 9;
					bobby.playAnimCode("bb115"+gameLang);
	
				} else if (randKomen == 10) {
	
					indexIndo = 10;
					indexEng = 10;
					bobby.playAnimCode("bb116"+gameLang);
	
				} 
			}
				
			print(gameLang);
		// Any language other than Indo or Eng plays no clip, although Bobby's animation has
		// already started.
		if (gameLang=="Indo")
		{
			komentar_GMakananKesukaan.GetComponent<AudioSource>().clip = komentar_listIndo[indexIndo];
			komentar_GMakananKesukaan.Play((ulong)delay);
		}else if (gameLang=="Eng")
		{
			komentar_GMakananKesukaan.GetComponent<AudioSource>().clip = komentar_listEng[indexEng];
			komentar_GMakananKesukaan.Play((ulong)delay);
		}
	}
	}
	
	/// <summary>
	/// Only sets the flag and shows the overlay; the exit itself runs in the next Update.
	/// </summary>
	private void klikUI(IUIObject obj)
    {
        classUI.isCallUIBack=true;
        UIKotakTransparan.Hide(false);
             	
    }
	
	/// <summary>
	/// Any mouse event may skip the opening explanation and always restarts the 20-second
	/// encouragement countdown, so encouragement comes only after 20 seconds without mouse input.
	/// </summary>
	void OnGUI ()
    {
        // check if an event belongs to the mouse
        Event e = Event.current;
		
		if (e.isMouse)
		{
				if (komentar_GMakananKesukaan.isPlaying && komenSekarang=="penjelasan")
				{
					komentar_GMakananKesukaan.Stop();
					bobby.gotoAndStop(0);
				}
				
				
				
				CancelInvoke("penyemangat");
				InvokeRepeating("penyemangat", 20, 20);
			
		}
		
		
    }
}
