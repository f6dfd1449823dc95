/*
 * Runs a tap-to-animate scene with five backgrounds, one chosen at random. Each background has its
 * own set of sprite objects: objek1 for background 0, objek2 for 1, objek4 for 2, objek3 for 3 and
 * objek5 for 4. Voice clips in Indonesian or English and sound effects play alongside. Start picks
 * the background, places its objects and begins the narration, and Update then runs several
 * integer-coded state machines every frame: leaving the scene, the narration chain, frame-timed
 * sounds, the three movers of background 2, and one main chain for the other backgrounds. Click
 * handlers and completion callbacks mostly just set a state code, and the matching Update case
 * starts the next step and usually sets the code back to 0 so that step starts once. Switching
 * backgrounds through the icons first runs every removeLatar method, which parks objects, clears
 * callbacks and zeroes the state codes before the new background is set up.
 */
using UnityEngine;

public class GMiniatur : MonoBehaviour {

    // ==================================
    // === Deklarasi variabel global
    // ==================================
    private int urutUI;
    public UIButton UIBawah, UIKotakTransparan;
    public BGM bgm_GMiniatur;
    public AudioSource sfx_GMiniatur;
    public AudioSource sfx_GMiniaturLoop;
    public AudioClip[] sfx_list;
    public AudioSource komentar_GMiniatur;
    public AudioClip[] komentar_listIndo, komentar_listEng;
    //volume backsound ketika komentator bicara
    private float volumeBGMWhenCommenting = .5f; 
    /// <summary>
    /// Only read in burungSampai, which moves objek2[0] here before it plays "marah".
    /// </summary>
    public Vector3 savePosBurung;
    /// <summary>
    /// One-shot flag set by removeLatar2. The next burungSampai or selesaiMarah callback that sees
    /// it clears it and starts no new flight, so a flight that ends after the background is left
    /// does not restart the bird loop.
    /// </summary>
    private bool jgnTerbangLagi;

    /// <summary>
    /// Type name of the last comment PlayComment accepted, even when no clip played. The narration
    /// chain in Update and the skip logic in OnGUI compare against it to know which clip is or was
    /// playing.
    /// </summary>
    private string komenSekarang = string.Empty;
    private string sdhBerhasil = "belum";
    
    /// <summary>
    /// Shared with the UI side: klikUI sets isCallUIBack and Update case 0 reads it, and Start
    /// reads gameLanguage from it.
    /// </summary>
    UI classUI = new UI(); //call UI class
    public UIButton[] userInterface = new UIButton[5];

    /// <summary>
    /// Main backgrounds indexed like sekarangLatar; only the current one is left visible.
    /// </summary>
    public PackedSprite[] latar = new PackedSprite[5];
    /// <summary>
    /// Support layers shown in pairs per background: 0-1 for background 0, 2-3 for 1, 6-7 for 2 and
    /// 4-5 for 4. Background 3 shows none.
    /// </summary>
    public PackedSprite[] latarPendukung = new PackedSprite[8];
    /// <summary>
    /// Background switch buttons. Start names them icon0 to icon4 so klikIcon can tell them apart,
    /// and the current background's icon is disabled.
    /// </summary>
    public UIButton[] icon = new UIButton[5]; 
    /// <summary>
    /// Objects of background 0. Running AnimatePosition moves are stored in the parallel
    /// animateObjek arrays so the removeLatar methods can End them when the background is left.
    /// </summary>
    public UIButtonMaxi[] objek1 = new UIButtonMaxi[6];
    private AnimatePosition[] animateObjek1 = new AnimatePosition[6];
    /// <summary>
    /// Objects of background 1: objek2[0] is the bird loop, objek2[2] and objek2[4] are the two
    /// clickable plane variants, and objek2[1], [3] and [5] play during their sequences.
    /// </summary>
    public UIButtonMaxi[] objek2 = new UIButtonMaxi[6];
    public AnimatePosition[] animateObjek2 = new AnimatePosition[6];
    /// <summary>
    /// While true, burungSampai warps the bird back to the left edge and flies it again. Once
    /// false, the next arrival plays "marah" and sets it true again; burungSampai and removeLatar2
    /// are the only writers here, both setting true.
    /// </summary>
    public bool paksaMasuk = true; //supaya burung terus diganggu
    /// <summary>
    /// Objects of background 2: indices 0-3 are stepped frame by frame by traficLight, 4, 5 and 6
    /// are moved by urutKhusus1, 2 and 3, and 7 plays its "anim" in selesaiCuci.
    /// </summary>
    public UIButtonMaxi[] objek4 = new UIButtonMaxi[8];
    public AnimatePosition[] animateObjek4 = new AnimatePosition[8];
    /// <summary>
    /// Objects of background 3, driven by sprite animations and frame numbers rather than
    /// AnimatePosition moves, which is why no animate array goes with them.
    /// </summary>
    public UIButtonMaxi[] objek3 = new UIButtonMaxi[4];
    /// <summary>
    /// Objects of background 4: [1] and [2] are the two clickable variants, [0] is shown with
    /// variant 2 and in the long klikKapal2 chain, and [3] plays "lompat", "pergi", "datang" and
    /// "balik" in that chain.
    /// </summary>
    public UIButtonMaxi[] objek5 = new UIButtonMaxi[4];
    public AnimatePosition[] animateObjek5 = new AnimatePosition[4];
    /// <summary>
    /// urut drives the main chain for backgrounds 0, 1, 3 and 4, urutKhusus1 to 3 drive objek4[4],
    /// [5] and [6], urutComment the narration chain, and urutSFX the frame-timed sounds. For each
    /// of them 0 means idle.
    /// </summary>
    private int urut, urutKhusus1, urutKhusus2, urutKhusus3, urutComment, urutSFX;
    /// <summary>
    /// Busy flag for backgrounds 0, 1, 3 and 4. A click handler proceeds only while it is false and
    /// sets it true, and the last callback of the sequence sets it false again.
    /// </summary>
    private bool boleKlik;
    /// <summary>
    /// sekarangLatar is the current background, 0 to 4.
    /// </summary>
    private int random, sekarangLatar;
    /// <summary>
    /// Buldozer state read and written by klikBuldozer; removeLatar4 puts it back to "datang" and
    /// "kosong".
    /// </summary>
    private string tanah = "kosong", statusJalan = "datang";
    /// <summary>
    /// Route choice for objek4[6]: 1 or 2 from klikMerah, 1 to 3 in urutKhusus3 case 15, and -1
    /// after a reset.
    /// </summary>
    private int mauKemana = -1;
    /// <summary>
    /// Light phase 1 to 4 set by traficLight; the frame shown is idxWarnaLampu - 1. objek4[4] and
    /// objek4[6] wait for phase 3, objek4[5] for phase 1.
    /// </summary>
    private int idxWarnaLampu = 1;
    private string warnaLampu = "merah";
    /// <summary>
    /// Per-mover busy flags for background 2, so the three movers can be clicked independently of
    /// boleKlik. Each flag clears when its mover is back at its start spot, and boleKlikBiru also
    /// steers the objek4[6] route.
    /// </summary>
    private bool boleKlikBiru, boleKlikHitam, boleKlikMerah;
    /// <summary>
    /// Variant picked for backgrounds 1 and 4, 1 or 2, from a 50/50 Random.Range(1, 3) roll.
    /// urutComment case 10 reads it to bind the handler to the right object.
    /// </summary>
    private int varPen = -1;
    /// <summary>
    /// Copied from classUI in Start; PlayComment plays clips only for "Indo" or "Eng".
    /// </summary>
    private string gameLang;
    /// <summary>
    /// Set by every icon click. After that, OnGUI also halts the narration chain when it skips
    /// "penjelasan".
    /// </summary>
    private bool pindahLatar;


    // Use this for initialization
    void Start ()
    {
        // Hide the back overlay and the five userInterface buttons, clear any back request left in
        // classUI, and route UIBawah clicks to klikUI.
        urutUI = 0;
        UIKotakTransparan.Hide(true);
        for (int i = 0; i < 5; i++) //sejumlah userInterface
        {
            userInterface[i].Hide(true);
        }
        classUI.isCallUIBack = false;
        UIBawah.SetValueChangedDelegate(klikUI);

        gameLang = classUI.gameLanguage; //cek bahasa apa?

        // gadaReaksi plays a "takReaksi" comment every 50 seconds. OnGUI restarts this timer on
        // each mouse event, so it fires only after 50 seconds without input.
        InvokeRepeating("gadaReaksi",50,50);
        // Clip 0 starts first; urutComment case 1 follows it with "bacaSoal" once it ends.
        PlayComment("penjelasan", 0f);
        urut = 0;
        urutComment = 1; // yang pertama dapat giliran urutComment == 1 setelah penjelasan
        urutSFX = 0;
        urutKhusus1 = 0;
        urutKhusus2 = 0;
        urutKhusus3 = 0;
        boleKlik = false;
        boleKlikBiru = false;
        boleKlikHitam = false;
        boleKlikMerah = false;
        // Random.Range with int arguments excludes the upper bound, so this yields 0 to 4, one
        // value per background.
        random = Random.Range(0, 5);
        sekarangLatar = random; 

        //reset
        for (int i = 0; i < 5; i++)
        {
            // Hide every background except the chosen one.
            if (i != sekarangLatar)
            {
                latar[i].Hide(true);
            }
        }
        for (int i = 0; i < 8; i++)
        {
            latarPendukung[i].Hide(true);
        }

        //mulai-mulai di sini
        if (sekarangLatar == 0)
        {
            // Show the support pair of the chosen background; background 3 has no pair.
            latarPendukung[0].Hide(false);
            latarPendukung[1].Hide(false);
        }
        else if (sekarangLatar == 1)
        {
            latarPendukung[2].Hide(false);
            latarPendukung[3].Hide(false);
        }
        else if (sekarangLatar == 2)
        {
            latarPendukung[6].Hide(false);
            latarPendukung[7].Hide(false);
        }
        else if (sekarangLatar == 4)
        {
            latarPendukung[4].Hide(false);
            latarPendukung[5].Hide(false);
        }

        //cek icon-icon semua dan setit semua
        for (int i = 0; i < 5; i++)
        {
            // Name each icon after its index; klikIcon dispatches on these names.
            icon[i].SetValueChangedDelegate(klikIcon);
            icon[i].name = "icon" + i;
        }
        // Disable the current background's icon so it can't be chosen again while shown.
        icon[sekarangLatar].SetControlState(UIButton.CONTROL_STATE.DISABLED);

        //mulai-mulai objek di halaman terpilih
        if (sekarangLatar == 0)
        {
            // Background 0 only needs objek1[0] at its start spot; the other objek1 objects keep
            // their scene positions until a sequence moves them.
            objek1[0].transform.position = new Vector3(480, -155, 800);
        }
        else if (sekarangLatar == 1)
        {
            // Background 1: loop sound 20, and objek2[0] flies to (450, 35) over 10 seconds. Its
            // burungSampai callback keeps the flight going.
            PlaySFXLoop(20, 0f);
            objek2[0].playAnimCode("terbang");
            animateObjek2[0] = AnimatePosition.Do(objek2[0].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(450, 35, objek2[0].transform.position.z), EZAnimation.linear, 10, 0, null, burungSampai);
            //pilih pesawat 1/2
            if (Random.Range(1,3) == 1)
            {
                // Random.Range(1, 3) returns 1 or 2, so there is an even chance of bringing
                // objek2[2] or objek2[4] to (288.41, -60.43). varPen records which one was chosen.
                objek2[2].transform.position = new Vector3(288.4092f, -60.4265f, objek2[2].transform.position.z);
                objek2[2].name = "pesawat1";
                varPen = 1;
            }
            else
            {
                objek2[4].transform.position = new Vector3(288.4092f, -60.4265f, objek2[4].transform.position.z);
                objek2[4].name = "pesawat2";
                varPen = 2;
            }
        }
        else if (sekarangLatar == 2)
        {
            //mulai-mulai ngeset positionnya
            objek4[0].transform.position = new Vector3(94.346f, 8.578151f, objek4[0].transform.position.z);
            // Start spots of the eight objek4 objects. The spots of objek4[4], [5] and [6] are
            // also where urutKhusus cases 20 return them, and the light cycle invoked next takes
            // its first step after 5 seconds.
            objek4[1].transform.position = new Vector3(138.444f, 87.50263f, objek4[1].transform.position.z);
            objek4[2].transform.position = new Vector3(-5.529f, 87.26773f, objek4[2].transform.position.z);
            objek4[3].transform.position = new Vector3(-57.585f, 7.972846f, objek4[3].transform.position.z);
            objek4[4].transform.position = new Vector3(189.524f, 209.8969f, objek4[4].transform.position.z);
            objek4[5].transform.position = new Vector3(351.2239f, 5f, objek4[5].transform.position.z);
            objek4[6].transform.position = new Vector3(-75.181f, -198.8293f, objek4[6].transform.position.z);
            objek4[7].transform.position = new Vector3(-144.653f, 137.4951f, objek4[7].transform.position.z);
            //mulai traffic light hijo-merah-ijo
            InvokeRepeating("traficLight", 5, 5);
        }
        else if (sekarangLatar == 3)
        {
            // Background 3 start spots; the buldozer sequence begins from the "datang" and
            // "kosong" state.
            objek3[0].transform.position = new Vector3(134, -94, objek3[0].transform.position.z);
            objek3[1].transform.position = new Vector3(-76, -164, objek3[1].transform.position.z);
            objek3[2].transform.position = new Vector3(-21, -171, objek3[2].transform.position.z);
            objek3[3].transform.position = new Vector3(-150, -113, objek3[3].transform.position.z);
        }
        else if (sekarangLatar == 4)
        {
            // Background 4: loop sound 0 and start spots for all four objek5 objects.
            PlaySFXLoop(0, 0f);
            objek5[0].transform.position = new Vector3(-213.7674f, -60.20879f, objek5[0].transform.position.z);
            objek5[1].transform.position = new Vector3(0f, -43, objek5[1].transform.position.z);
            objek5[2].transform.position = new Vector3(-222.115f, -58, objek5[2].transform.position.z);
            objek5[3].transform.position = new Vector3(83.6969f, 88.67834f, objek5[3].transform.position.z);

            // Base layout before the roll: objek5[1] and [2] visible, [0] hidden. Variant 1 hides
            // [2] and animates [1]; variant 2 hides [1] and shows and animates [0], leaving [2]
            // visible.
            objek5[0].Hide(true);
            objek5[1].Hide(false);
            objek5[2].Hide(false);
            //ini nanti swap-swap 2.1 & 2.2
            if (Random.Range(1, 3) == 1)
            {
                objek5[2].Hide(true);
                objek5[1].playAnimCode("anim");
                varPen = 1;
            }
            else
            {
                objek5[1].Hide(true);
                objek5[0].Hide(false);
                objek5[0].playAnimCode("anim");
                varPen = 2;
            }
        }
    }

    // ============================
    // update logic tiap frame
    // ============================
    void Update()
    {
        //isi aksi untuk panel, ditampilin, dibrt1-brt2-comment1-comment2, di klik tombol tertentu
        switch(urutUI)
        {
            case 0: //case dipakai untuk menunggu tiap aksi dari pemain
                if (classUI.isCallUIBack == true) //kalau di klik balik
                {
                    // Back request from klikUI: stop narration and effects, cancel the idle timer
                    // and play the exit comment. urut is parked at -5 so the main chain matches no
                    // case, and the exit flow moves to case 5.
                    komentar_GMiniatur.Stop();
                    sfx_GMiniatur.Stop();
                    CancelInvoke("gadaReaksi");
                    PlayComment("keluar", 0);
                    urut = -5;
                    urutUI = 5;
                }
                break;
            case 5: //case dipakai untuk inisialisasi keluar dari halaman ini
                // Wait for the exit comment to end, which a click in OnGUI can cut short. Then
                // name "SubMenu" as the loading target and load the "loading" scene; -5 matches no
                // case afterward, so the load is requested once.
                if (komentar_GMiniatur.isPlaying != true) 
                {
                    classUI.isCallUIBack = false;
                    GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
                    Application.LoadLevel("loading");
                    urutUI = -5;
                }
                break;
            case 10:
                break;
            default:
                break;
        }

        //isi aksi untuk komen, apa yg mau dimainin
        switch(urutComment)
        {
            case 1: 
                // Advances only when the clip that ended was "penjelasan". If another comment
                // replaced it, komenSekarang no longer matches and this case keeps waiting.
                if (komentar_GMiniatur.isPlaying != true && komenSekarang == "penjelasan")
                {
                    PlayComment("bacaSoal", 0);
                    urutComment = 5;
                }
                break;
            case 5: //koment pasca bacaSoal
                if (komentar_GMiniatur.isPlaying != true && komenSekarang == "bacaSoal")
                {
                    // After "bacaSoal", play the prompt for the current background; mainan1 to
                    // mainan5 map to clips 9 to 13 in PlayComment.
                    if (sekarangLatar == 0)
                    {
                        PlayComment("mainan1", 0);
                    }
                    else if (sekarangLatar == 1)
                    {
                        PlayComment("mainan2", 0);
                    }
                    else if (sekarangLatar == 2)
                    {
                        PlayComment("mainan3", 0);
                    }
                    else if (sekarangLatar == 3)
                    {
                        PlayComment("mainan4", 0);
                    }
                    else if (sekarangLatar == 4)
                    {
                        PlayComment("mainan5", 0);
                    }
                    urutComment = 10;
                }
                break;
            case 10: //pilih object yg mau di klik sesuai suruh komentatornya
                // Once the prompt ends, bind the click handlers of the current background, so on
                // first load the objects are wired only after the narration. klikIcon sets
                // urutComment to 5, so a background switch rebinds through this same path.
                if (komentar_GMiniatur.isPlaying != true)
                { 
                    if ((komenSekarang == "mainan1") || (komenSekarang == "mainan2") || (komenSekarang == "mainan3") || (komenSekarang == "mainan4") || (komenSekarang == "mainan5"))
                    {
                        if (sekarangLatar == 0)
                        {
                            objek1[0].SetValueChangedDelegate(klikKeretaApi);
                        }
                        else if (sekarangLatar == 1)
                        {
                            //tergantung terbangnya pesawat ke mana
                            if (varPen == 1)
                            {
                                // varPen 1 binds objek2[2], anything else binds objek2[4].
                                // klikPesawat chooses its sequence from the clicked object's name,
                                // not from varPen.
                                objek2[2].name = "pesawat1";
                                objek2[2].SetValueChangedDelegate(klikPesawat);
                            }
                            else
                            {
                                objek2[2].name = "pesawat2";
                                objek2[4].SetValueChangedDelegate(klikPesawat);
                            }
                            
                        }
                        else if (sekarangLatar == 2)
                        {
                            // Three independent movers, each gated by its own busy flag instead of
                            // boleKlik.
                            objek4[4].SetValueChangedDelegate(klikBiru);
                            objek4[5].SetValueChangedDelegate(klikHitam);
                            objek4[6].SetValueChangedDelegate(klikMerah);
                        }
                        else if (sekarangLatar == 3)
                        {
                            objek3[0].SetValueChangedDelegate(klikBuldozer);
                        }
                        else if (sekarangLatar == 4)
                        {
                            //tergantung terbangnya kapal ke mana
                            if (varPen == 1)
                            {
                                // Bind the handler to whichever objek5 variant the last roll made
                                // clickable.
                                objek5[1].SetValueChangedDelegate(klikKapal1);
                            }
                            else
                            {
                                objek5[2].SetValueChangedDelegate(klikKapal2);
                            }
                        }
                        // 0 ends the chain; it rests there until klikIcon sets 5 again.
                        urutComment = 0;
                    }
                }
                break;
            default:
                break;
        }

        //isi aksi untuk SFX tambahan
        switch (urutSFX)
        {
            case 1: //sfx buldozer berhenti mundur sebelum nuangin 
                // Set by the first klikBuldozer branch: play sound 8 once objek3[3] reaches frame
                // 5 of "tuangPergi".
                if (objek3[3].GetCurrentFrame() >= 5)
                {
                    PlaySFX(8, 0);
                    urutSFX = 0;
                }
                break;
            case 5: //sfx buldozer berhenti mundur sebelum ambil tanah
                // Cases 5 to 20 follow the "angkut" animation of objek3[0]: 5 waits for frame 30,
                // 10 plays sound 14 at frame 37, 15 plays 8 at frame 64 and 20 plays 8 at frame
                // 86, then goes idle. The print calls write the current frame to the console every
                // frame while waiting.
                print(objek3[0].GetCurrentFrame());
                if (objek3[0].GetCurrentFrame() >= 30)
                {
                    urutSFX = 10;
                }
                break;
            case 10: //sfx buldozer berhenti mundur sebelum ambil tanah
                print(objek3[0].GetCurrentFrame());
                if (objek3[0].GetCurrentFrame() >= 37)
                {
                    print("ono");
                    PlaySFX(14, 0);
                    urutSFX = 15;
                }
                break;
            case 15: 
                if (objek3[0].GetCurrentFrame() >= 64)
                {
                    PlaySFX(8, 0);
                    urutSFX = 20;
                }
                break;
            case 20:
                if (objek3[0].GetCurrentFrame() >= 86)
                {
                    PlaySFX(8, 0);
                    urutSFX = 0;
                }
                break;
            case 25:
                // Cases 25 and 30 follow "datangPergi" on objek3[3], playing sound 15 at frame 6
                // and sound 8 at frame 7. They compare with ==, so each step fires only on a frame
                // where the sprite shows exactly that frame number; case 35 is the resting point
                // of this path.
                if (objek3[3].GetCurrentFrame() == 6)
                {
                    PlaySFX(15, 0);
                    urutSFX = 30;
                }
                break;
            case 30:
                if (objek3[3].GetCurrentFrame() == 7)
                {
                    PlaySFX(8, 0);
                    urutSFX = 35;
                }
                break;
            case 35:
                break;
            case 40:
                break;
            default:
                break;
        }

        //ini aksi khusus tiap area dan tiap objek di area itu sendiri
        switch (urutKhusus1)
        {
            case 5:
                // Light was in phase 3 at the click: objek4[4] drives to (-145.50, -356.52) in 3
                // seconds. selesaiBiruJalan then moves it to its re-entry spot and sets 20.
                animateObjek4[4] = AnimatePosition.Do(objek4[4].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-145.4979f, -356.5201f, objek4[4].transform.position.z), EZAnimation.linear, 3, 0, null, selesaiBiruJalan);
                urutKhusus1 = 0;
                break;
            case 10:
                // Any other phase: pull up to (132.06, 115.33) in 1 second, after which
                // selesaiBerhentiBiru sets 15.
                animateObjek4[4] = AnimatePosition.Do(objek4[4].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(132.06f, 115.3284f, objek4[4].transform.position.z), EZAnimation.linear, 1, 0, null, selesaiBerhentiBiru);
                urutKhusus1 = 0;
                break;
            case 15:
                // Polls the light every frame and drives off in 2 seconds once phase 3 comes.
                if (idxWarnaLampu == 3)
                {
                    animateObjek4[4] = AnimatePosition.Do(objek4[4].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-145.4979f, -356.5201f, objek4[4].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiBiruJalan);
                    urutKhusus1 = 0;
                }
                break;
            case 20:
                // From the re-entry spot back to the start spot in 1 second; selesaiBiru then
                // clears boleKlikBiru so the mover can be clicked again.
                animateObjek4[4] = AnimatePosition.Do(objek4[4].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(189.524f, 209.8969f, objek4[4].transform.position.z), EZAnimation.linear, 1, 0, null, selesaiBiru);
                urutKhusus1 = 0;
                break;
            default:
                break;
        }
        //hitam
        switch (urutKhusus2)
        {
            case 5:
                // Same pattern as urutKhusus1 for objek4[5], along y = 5 and waiting for phase 1
                // instead of 3: either leave to x -452.46, or stop at x 181.24 and wait in case
                // 15.
                animateObjek4[5] = AnimatePosition.Do(objek4[5].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-452.4595f, 5f, objek4[5].transform.position.z), EZAnimation.linear, 3, 0, null, selesaiHitamJalan);
                urutKhusus2 = 0;
                break;
            case 10:
                animateObjek4[5] = AnimatePosition.Do(objek4[5].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(181.2398f, 5f, objek4[5].transform.position.z), EZAnimation.linear, 1, 0, null, selesaiBerhentiHitam);
                urutKhusus2 = 0;
                break;
            case 15:
                if (idxWarnaLampu == 1)
                {
                    animateObjek4[5] = AnimatePosition.Do(objek4[5].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-452.4595f, 5f, objek4[5].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiHitamJalan);
                    urutKhusus2 = 0;
                }
                break;
            case 20:
                // Back to the start x 351.22; selesaiHitam clears boleKlikHitam.
                animateObjek4[5] = AnimatePosition.Do(objek4[5].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(351.2239f, 5f, objek4[5].transform.position.z), EZAnimation.linear, 1, 0, null, selesaiHitam);
                urutKhusus2 = 0;
                break;
            default:
                break;
        }
        //merah
        switch (urutKhusus3)
        {
            case 5:
                // Cases 5 and 10 mirror the other two movers for objek4[6]: leave to (293.43,
                // 353.14), or stop at (3.41, -86.56) and wait in case 15.
                animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(293.4254f, 353.1447f, objek4[6].transform.position.z), EZAnimation.linear, 3, 0, null, selesaiMerahJalan);
                urutKhusus3 = 0;
                break;
            case 10:
                animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(3.405121f, -86.56345f, objek4[6].transform.position.z), EZAnimation.linear, 1, 0, null, selesaiBerhentiMerah);
                urutKhusus3 = 0;
                break;
            case 15:
                if (idxWarnaLampu == 3)
                {
                    // Random.Range(1, 4) gives 1, 2 or 3. 1 leaves like case 5, and 2 goes to
                    // (98.22, 46.52), where mobilMasuk starts the "cuci" sequence. 3 also leaves
                    // if objek4[4] is busy, otherwise it goes to (140.65, 95.20), where
                    // mobilMasukRumah starts the "masuk" sequence.
                    mauKemana = Random.Range(1, 4);
                    if (mauKemana == 1)
                    {
                        animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(293.4254f, 353.1447f, objek4[6].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiMerahJalan);
                        urutKhusus3 = 0;
                    }
                    else if (mauKemana == 2)
                    {
                        animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(98.22418f, 46.52053f, objek4[6].transform.position.z), EZAnimation.linear, 1, 0, null, mobilMasuk);
                        urutKhusus3 = 0;
                    }
                    else if (mauKemana == 3)
                    {
                        //mau ditunggu
                        if (boleKlikBiru == true)
                        {
                            animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(293.4254f, 353.1447f, objek4[6].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiMerahJalan);
                            urutKhusus3 = 0;
                        }
                        else
                        {
                            animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(140.6522f, 95.19598f, objek4[6].transform.position.z), EZAnimation.linear, 1, 0, null, mobilMasukRumah);
                            urutKhusus3 = 0;
                        }
                        
                    }
                }
                break;
            case 20:
                // Return to the start spot (-75.18, -198.83) in 1 second; selesaiMerah clears
                // boleKlikMerah.
                animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-75.181f, -198.8293f, objek4[6].transform.position.z), EZAnimation.linear, 1, 0, null, selesaiMerah);
                urutKhusus3 = 0;
                break;
            case 25:
                // Reached from klikMerah when the route is 2 and the light is in phase 3: go
                // straight to the mobilMasuk spot in 1.5 seconds.
                animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(98.22418f, 46.52053f, objek4[6].transform.position.z), EZAnimation.linear, 1.5f, 0, null, mobilMasuk);
                urutKhusus3 = 0;
                break;
            case 30:
                animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(140.6522f, 95.19598f, objek4[6].transform.position.z), EZAnimation.linear, 1.5f, 0, null, mobilMasukRumah);
                urutKhusus3 = 0;
                break;
            case 35:
                // Set by selesaiMasukRumah: objek4[6] stays until phase 3 comes while objek4[4] is
                // not busy, then plays "keluar1". selesaiMaling sets 40.
                if (idxWarnaLampu == 3 && boleKlikBiru != true)
                {
                    objek4[6].SetAnimCompleteDelegate(selesaiMaling);
                    objek4[6].playAnimCode("keluar1");
                    urutKhusus3 = 0;
                }
                break;
            case 40:
                // Drive off in 1.5 seconds; selesaiMerahJalan then sets 20 for the return to the
                // start spot.
                animateObjek4[6] = AnimatePosition.Do(objek4[6].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(293.4254f, 353.1447f, objek4[6].transform.position.z), EZAnimation.linear, 1.5f, 0, null, selesaiMerahJalan);
                urutKhusus3 = 0;
                break;
            default:
                break;
        }

        //pokok semua harus mulai di iluminasi dari sini
        switch (urut)
        {
            case 0:
                break;
            case 5: //lo neptunus 
                // Background 0 chain, started by selesaiAsap: objek1[0] moves to x -700 over 8
                // seconds. orangJalan then sets 10, which moves objek1[1] with no callback and
                // objek1[3] with orangSampai. orangSampai starts "darat" and sets 15 in the same
                // call, so the next move begins while "darat" plays.
                objek1[0].playAnimCode("jalan");
                animateObjek1[0] = AnimatePosition.Do(objek1[0].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-700, -155, 800), EZAnimation.linear, 8, 0, null, orangJalan);
                urut = 0;
                break;
            case 10: //dari alam jalan, tp langsung surut objeknya 
                objek1[1].playAnimCode("jalan");
                animateObjek1[1] = AnimatePosition.Do(objek1[1].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(520, 2, 800), EZAnimation.linear, 8, 0, null, null);
                objek1[3].playAnimCode("jalan");
                animateObjek1[3] = AnimatePosition.Do(objek1[3].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-180, 10, 801), EZAnimation.linear, 3.5f, 0, null, orangSampai);
                urut = 0;
                break;
            case 15:
                // objek1[3] leaves to x 520 over 5.3 seconds; keretaApi3Jalan sets 20.
                animateObjek1[3] = AnimatePosition.Do(objek1[3].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(520, 10, 801), EZAnimation.linear, 5.3f, 0, null, keretaApi3Jalan);
                urut = 0;
                break;
            case 20:
                // objek1[5] and objek1[2] arrive together after 4 seconds. Only objek1[5]'s move
                // has a callback: turunkanPenumpang stops objek1[2] and plays "menghilang" on
                // objek1[5], and selesaiTurun then sets 25.
                animateObjek1[5] = AnimatePosition.Do(objek1[5].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(105, 147, 801), EZAnimation.linear, 4, 0, null, turunkanPenumpang);
                objek1[2].playAnimCode("jalan");
                animateObjek1[2] = AnimatePosition.Do(objek1[2].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(70, 144, 800), EZAnimation.linear, 4, 0, null, null);

                urut = 0;
                break;
            case 25:
                objek1[2].playAnimCode("jalan");
                // objek1[2] leaves to x -500 over 8 seconds. keretaApi1Jalan then puts objek1[0]
                // at x 600 and sets 30.
                animateObjek1[2] = AnimatePosition.Do(objek1[2].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-500, 144, 800), EZAnimation.linear, 8, 0, null, keretaApi1Jalan);
                urut = 0;
                break;
            case 30:  
                objek1[0].playAnimCode("jalan");
                // objek1[0] slides back to its start x 480 in 2 seconds, then resetLatar1 restores
                // the layout and clears boleKlik.
                animateObjek1[0] = AnimatePosition.Do(objek1[0].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(480, -155, 800), EZAnimation.linear, 2, 0, null, resetLatar1);
                urut = 0;
                break;
            case 35:
                // Plane flights for background 1, set by selesaiAwal1 and selesaiAwal2 after
                // "awal". Both fly to (-493.81, 150) in 4 seconds. selesaiPesawat1 plays
                // objek2[3], whose end sets 50; selesaiPesawat2 plays objek2[5] and sets 45 at
                // once.
                PlaySFX(19, 0);
                objek2[2].playAnimCode("terbang");
                animateObjek2[2] = AnimatePosition.Do(objek2[2].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-493.808f, 150, objek2[2].transform.position.z), EZAnimation.linear, 4, 0, null, selesaiPesawat1);
                urut = 0;
                break;
            case 40:
                PlaySFX(19, 0);
                objek2[4].playAnimCode("terbang");
                animateObjek2[4] = AnimatePosition.Do(objek2[4].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-493.808f, 150, objek2[4].transform.position.z), EZAnimation.linear, 4, 0, null, selesaiPesawat2);
                urut = 0;
                break;
            case 45: //awan tabrak pesawat2
                // objek2[1] animates while moving to (-463.12, 58.86) in 4 seconds; selesaiTerjun
                // then sets 50, joining the objek2[2] path.
                objek2[1].playAnimCode("anim");
                animateObjek2[1] = AnimatePosition.Do(objek2[1].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-463.1235f, 58.85901f, objek2[1].transform.position.z), EZAnimation.linear, 4, 0, null, selesaiTerjun);
                urut = 0;
                break;
            case 50:
                // Both planes go to x 588.41 at frame 0, but only objek2[2] flies back to x
                // 288.41. After either variant, resetLatar2 does the next setup and rolls the
                // plane again.
                objek2[2].transform.position = new Vector3(588.4092f, -60.4265f, objek2[2].transform.position.z);
                objek2[4].transform.position = new Vector3(588.4092f, -60.4265f, objek2[4].transform.position.z);
                objek2[2].gotoAndStop(0);
                objek2[4].gotoAndStop(0);
                objek2[2].playAnimCode("terbang");
                animateObjek2[2] = AnimatePosition.Do(objek2[2].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(288.4092f, -60.4265f, objek2[2].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiBalik1);
                urut = 0;
                break;
            case 55:
                // "awal" on objek2[2] with resetLatar2 as its completion callback, which ends the
                // background 1 sequence.
                objek2[2].SetAnimCompleteDelegate(resetLatar2);
                objek2[2].playAnimCode("awal");
                urut = 0;
                break;
            case 65: //buldozer balik kanan
                // Set with "angkut": once objek3[0] shows frame 34, hide objek3[2]. The code stays
                // 65 until that frame is seen.
                if (objek3[0].GetCurrentFrame() == 34)
                {
                    objek3[2].Hide(true);
                    urut = 0;
                }
                break;
            case 70: //buldozer pas pergi ke dua kali
                // Set with "datangPergi": show objek3[2] again when objek3[3] shows frame 1.
                if (objek3[3].GetCurrentFrame() == 1)
                {
                    objek3[2].Hide(false);
                    urut = 0;
                }
                break;
            case 75: // buldozer mundur mundur
                // The other klikBuldozer path: after "jalanMaju", selesaiAksiMaju sets 75 to play
                // "ban", and its end sets 80 to play "jalanMundur". selesaiAksiMundur then clears
                // boleKlik.
                objek3[0].SetAnimCompleteDelegate(selesaiAksiBan);
                objek3[0].playAnimCode("ban");
                urut = 0;
                break;
            case 80: // buldozer mundur mundur
                objek3[0].SetAnimCompleteDelegate(selesaiAksiMundur);
                objek3[0].playAnimCode("jalanMundur");
                urut = 0;
                break;
            case 85: //kapal ngambang 2.2
                // Long klikKapal2 path: sound 6, objek5[0] hidden, and objek5[2] plays "layar"
                // while moving to (92.27, 92.27) in 2 seconds. selesaiAnimKapal2_2 sets 90.
                PlaySFX(6, 0);
                objek5[0].Hide(true);
                objek5[0].StopAnim();
                objek5[2].playAnimCode("layar");
                animateObjek5[2] = AnimatePosition.Do(objek5[2].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(92.26636f, 92.26636f, objek5[2].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiAnimKapal2_2);
                urut = 0;
                break;
            case 90:
                // objek5[0] is shown again at (99, 110), objek5[2] holds frame 40 and objek5[3]
                // plays "lompat"; selesaiLompat sets 95.
                objek5[0].Hide(false);
                objek5[0].playAnimCode("anim");
                objek5[0].transform.position = new Vector3(99f, 110, objek5[0].transform.position.z);
                objek5[2].gotoAndStop(40);
                objek5[3].SetAnimCompleteDelegate(selesaiLompat);
                objek5[3].playAnimCode("lompat");
                urut = 0;
                break;
            case 95:
                // Cases 95 and 100 send objek5[3] to (415.75, 263.87) and back to its start spot,
                // 2 seconds each way with sound 1 each time. selesaiDatang sets 105.
                PlaySFX(1, 0);
                objek5[3].playAnimCode("pergi");
                animateObjek5[3] = AnimatePosition.Do(objek5[3].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(415.7534f, 263.8738f, objek5[3].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiPergi);
                urut = 0;
                break;
            case 100:
                PlaySFX(1, 0);
                objek5[3].playAnimCode("datang");
                animateObjek5[3] = AnimatePosition.Do(objek5[3].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(83.6969f, 88.67834f, objek5[3].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiDatang);
                urut = 0;
                break;
            case 105:
                // objek5[3] plays "balik". Then selesaiSampai sets 110, which plays "sampai2" on
                // objek5[2] and returns objek5[3] to frame 0. selesaiBalik plays "layar" and sets
                // 115.
                objek5[3].SetAnimCompleteDelegate(selesaiSampai);
                objek5[3].playAnimCode("balik");
                urut = 0;
                break;
            case 110:
                objek5[2].SetAnimCompleteDelegate(selesaiBalik);
                objek5[2].playAnimCode("sampai2");
                objek5[3].gotoAndStop(0);
                urut = 0;
                break;
            case 115:
                // Hide objek5[0] and bring objek5[2] back to its start spot; selesaiBalikKapal2
                // resets the layout and rolls the variant again.
                objek5[0].Hide(true);
                objek5[0].StopAnim();
                animateObjek5[2] = AnimatePosition.Do(objek5[2].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-222.115f, -58, objek5[2].transform.position.z), EZAnimation.linear, 2, 0, null, selesaiBalikKapal2);
                urut = 0;
                break;
            default:
                break;
        }
    }
    //event method

    //2.1.1
    public void klikIcon(IUIObject obj)
    {
        // Tear down every background, whichever is current. Each removeLatar parks its objects,
        // clears their completion callbacks and zeroes urut, urutKhusus1 to 3 and urutComment.
        removeLatar1();
        removeLatar2();
        removeLatar3();
        removeLatar4();
        removeLatar5();
        pindahLatar = true;

        // obj.name is one of icon0 to icon4, set in Start.
        if (obj.name == "icon0")
        {
            sekarangLatar = 0;
            for (int i = 0; i < 8; i++) //hidden all latar pendukung
            {
                latarPendukung[i].Hide(true);
            }
            // Each branch re-enables all icons, shows the chosen background and hides the rest,
            // showing the support pair in the else (background 3 has none). The chosen icon is
            // then disabled.
            for (int i = 0; i < 5; i++) //ini set icon dan set latarnya
            {
                icon[i].SetControlState(UIButton.CONTROL_STATE.NORMAL);
                latar[i].Hide(false);
                if (i != sekarangLatar)
                {
                    latar[i].Hide(true);
                }
                else
                {
                    latarPendukung[0].Hide(false);
                    latarPendukung[1].Hide(false);
                }
            }
            icon[sekarangLatar].SetControlState(UIButton.CONTROL_STATE.DISABLED);
            objek1[0].transform.position = new Vector3(480, -155, 800);
        }
        else if (obj.name == "icon1")
        {
            // removeLatar2 has just set this flag. Clearing it means the next bird arrival is
            // handled as a normal flight.
            jgnTerbangLagi = false;
            sekarangLatar = 1;
            for (int i = 0; i < 8; i++) //hidden all latar pendukung
            {
                latarPendukung[i].Hide(true);
            }
            for (int i = 0; i < 5; i++) //ini set icon dan set latarnya
            {
                icon[i].SetControlState(UIButton.CONTROL_STATE.NORMAL);
                latar[i].Hide(false);
                if (i != sekarangLatar)
                {
                    latar[i].Hide(true);
                }
                else
                {
                    latarPendukung[2].Hide(false);
                    latarPendukung[3].Hide(false);
                }
            }
            icon[sekarangLatar].SetControlState(UIButton.CONTROL_STATE.DISABLED);
            // Same bird flight and plane roll as in Start; the loop sound is not restarted here.
            objek2[0].playAnimCode("terbang");
            animateObjek2[0] = AnimatePosition.Do(objek2[0].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(450, 35, objek2[0].transform.position.z), EZAnimation.linear, 10, 0, null, burungSampai);
            //pilih pesawat 1/2
            if (Random.Range(1, 3) == 1)
            {
                objek2[2].transform.position = new Vector3(288.4092f, -60.4265f, objek2[2].transform.position.z);
                objek2[2].name = "pesawat1";
                varPen = 1;
            }
            else
            {
                objek2[4].transform.position = new Vector3(288.4092f, -60.4265f, objek2[4].transform.position.z);
                objek2[4].name = "pesawat2";
                varPen = 2;
            }
        }
        else if (obj.name == "icon2")
        {
            sekarangLatar = 2;

            for (int i = 0; i < 8; i++) //hidden all latar pendukung
            {
                latarPendukung[i].Hide(true);
            }
            for (int i = 0; i < 5; i++) //ini set icon dan set latarnya
            {
                icon[i].SetControlState(UIButton.CONTROL_STATE.NORMAL);
                latar[i].Hide(false);
                if (i != sekarangLatar)
                {
                    latar[i].Hide(true);
                }
                else
                {
                    latarPendukung[6].Hide(false);
                    latarPendukung[7].Hide(false);
                }
            }
            icon[sekarangLatar].SetControlState(UIButton.CONTROL_STATE.DISABLED);
            //mulai-mulai ngeset positionnya
            objek4[0].transform.position = new Vector3(94.346f, 8.578151f, objek4[0].transform.position.z);
            // Same start spots as in Start. The light cycle invoked below restarts from phase 1,
            // which removeLatar3 has just set.
            objek4[1].transform.position = new Vector3(138.444f, 87.50263f, objek4[1].transform.position.z);
            objek4[2].transform.position = new Vector3(-5.529f, 87.26773f, objek4[2].transform.position.z);
            objek4[3].transform.position = new Vector3(-57.585f, 7.972846f, objek4[3].transform.position.z);
            objek4[4].transform.position = new Vector3(189.524f, 209.8969f, objek4[4].transform.position.z);
            objek4[5].transform.position = new Vector3(351.2239f, 5f, objek4[5].transform.position.z);
            objek4[6].transform.position = new Vector3(-75.181f, -198.8293f, objek4[6].transform.position.z);
            objek4[7].transform.position = new Vector3(-144.653f, 137.4951f, objek4[7].transform.position.z);
            //mulai traffic light hijo-merah-ijo
            InvokeRepeating("traficLight", 5, 5);
        }
        else if (obj.name == "icon3")
        {
            sekarangLatar = 3;
            for (int i = 0; i < 8; i++) //hidden all latar pendukung
            {
                latarPendukung[i].Hide(true);
            }
            for (int i = 0; i < 5; i++) //ini set icon dan set latarnya
            {
                icon[i].SetControlState(UIButton.CONTROL_STATE.NORMAL);
                latar[i].Hide(false);
                if (i != sekarangLatar)
                {
                    latar[i].Hide(true);
                }
            }
            icon[sekarangLatar].SetControlState(UIButton.CONTROL_STATE.DISABLED);
            //mulai-mulai ngeset positionnya
            objek3[0].transform.position = new Vector3(134, -94, objek3[0].transform.position.z);
            objek3[1].transform.position = new Vector3(-76, -164, objek3[1].transform.position.z);
            objek3[2].transform.position = new Vector3(-21, -171, objek3[2].transform.position.z);
            objek3[3].transform.position = new Vector3(-150, -113, objek3[3].transform.position.z);
        }
        else if (obj.name == "icon4")
        {
            sekarangLatar = 4;
            for (int i = 0; i < 8; i++) //hidden all latar pendukung
            {
                latarPendukung[i].Hide(true);
            }
            for (int i = 0; i < 5; i++) //ini set icon dan set latarnya
            {
                icon[i].SetControlState(UIButton.CONTROL_STATE.NORMAL);
                latar[i].Hide(false);
                if (i != sekarangLatar)
                {
                    latar[i].Hide(true);
                }
                else
                {
                    latarPendukung[4].Hide(false);
                    latarPendukung[5].Hide(false);
                }
            }
            icon[sekarangLatar].SetControlState(UIButton.CONTROL_STATE.DISABLED);
            //mulai-mulai ngeset positionnya
            objek5[0].transform.position = new Vector3(-213.7674f, -60.20879f, objek5[0].transform.position.z);
            objek5[1].transform.position = new Vector3(0f, -43, objek5[1].transform.position.z);
            objek5[2].transform.position = new Vector3(-222.115f, -58, objek5[2].transform.position.z);
            objek5[3].transform.position = new Vector3(83.6969f, 88.67834f, objek5[3].transform.position.z);

            // Same variant roll as in Start; urutComment case 10 later reads varPen to bind the
            // handler.
            objek5[0].Hide(true);
            objek5[1].Hide(false);
            objek5[2].Hide(false);
            //ini nanti swap-swap 2.1 & 2.2
            if (Random.Range(1, 3) == 1)
            {
                objek5[2].Hide(true);
                objek5[1].playAnimCode("anim");
                varPen = 1;
            }
            else
            {
                objek5[1].Hide(true);
                objek5[0].Hide(false);
                objek5[0].playAnimCode("anim");
                varPen = 2;
            }
        }
        // Silence both effect sources, then replay "bacaSoal" and set urutComment to 5. Once that
        // comment ends, the chain plays the new background's prompt and binds its handlers.
        sfx_GMiniatur.Stop();
        sfx_GMiniaturLoop.Stop();
        PlayComment("bacaSoal", 0);
        urutComment = 5; //kalo diklik abis ini disuruh bacaSoal
    }

    public void animasiIcon0()
    {
        // Only writes a console message.
        print("masukk0");
    }

    // ==================================
    #region neptunus
	//2.1.1.1 keretaApi1 aka kereta alam
    public void klikKeretaApi(IUIObject obj)
    {
        // boleKlik keeps a second click from restarting the sequence until resetLatar1 or
        // removeLatar1 clears it. The "asap" animation plays first, and selesaiAsap starts the
        // urut chain.
        if (boleKlik != true)
        {
            PlayComment("animasi", 0);
            PlaySFX(23, 0);
            //kasih syarat dulu
            boleKlik = true;
            objek1[0].SetAnimCompleteDelegate(selesaiAsap);
            objek1[0].playAnimCode("asap");
        }
    }

    public void selesaiAsap(SpriteBase sprite)
    {
        PlaySFX(5, 0);
        // Clearing the completion delegate keeps later animations on this sprite from calling back
        // here; most callbacks below do the same before moving on.
        objek1[0].SetAnimCompleteDelegate(null);
        urut = 5;
    }

    public void orangJalan(EZAnimation anim)
    {
        urut = 10;
    }
    public void orangSampai(EZAnimation anim)
    {
        objek1[3].SetAnimCompleteDelegate(selesaiDarat);
        objek1[3].playAnimCode("darat");
        urut = 15;
    }
    public void selesaiDarat(SpriteBase sprite)
    {
        objek1[3].SetAnimCompleteDelegate(null);
        // objek1[4] is placed at (-110, 130) and plays "jalan" where it stands. It is moved away
        // again only by resetLatar1 or removeLatar1.
        objek1[4].transform.position = new Vector3(-110f, 130, 801);
        objek1[4].playAnimCode("jalan");
    }

    public void keretaApi3Jalan(EZAnimation anim)
    {
        urut = 20;
    }
    public void turunkanPenumpang(EZAnimation anim)
    {
        // objek1[5] is nudged to (105, 138) before "menghilang"; selesaiTurun continues with case
        // 25.
        objek1[5].transform.position = new Vector3(105f, 138, 801f);
        objek1[5].SetAnimCompleteDelegate(selesaiTurun);
        objek1[5].playAnimCode("menghilang");
        objek1[2].StopAnim();
    }

    public void selesaiTurun(SpriteBase sprite)
    {
        objek1[5].SetAnimCompleteDelegate(null);
        urut = 25;
    }

    public void keretaApi1Jalan(EZAnimation anim)
    {
        // Placed at x 600, right of its start x 480, so case 30 brings it back in.
        objek1[0].transform.position = new Vector3(600, -155, 800);
        urut = 30;
    }

    public void resetLatar1(EZAnimation anim)
    {
        // Restores the background 0 layout so the sequence can run again: objek1[0] back at its
        // start spot and the others at the same spots removeLatar1 uses.
        objek1[0].StopAnim();
        boleKlik = false;
        objek1[0].transform.position = new Vector3(480, -155, objek1[0].transform.position.z);
        objek1[1].transform.position = new Vector3(-527.3177f, 2f, objek1[1].transform.position.z);
        objek1[2].transform.position = new Vector3(448.4113f, 144, objek1[2].transform.position.z);
        objek1[3].transform.position = new Vector3(-470.2982f, 207.561f, objek1[3].transform.position.z);
        objek1[4].transform.position = new Vector3(-123.6314f, -384.3091f, objek1[4].transform.position.z);
        objek1[5].transform.position = new Vector3(485f, 147, objek1[5].transform.position.z);
        objek1[5].gotoAndStop(0);


    }

    public void removeLatar1()
    {
        // Unlike resetLatar1, parks objek1[0] at (350.01, -415.41) instead of its start spot;
        // klikIcon moves it back when background 0 is chosen.
        boleKlik = false;
        for (int i = 0; i < 6; i++)
        {
            if (animateObjek1[i] != null)
            {
                animateObjek1[i].End();
            }
            objek1[i].SetAnimCompleteDelegate(null);
            objek1[i].gotoAndStop(0);
        }
        objek1[0].transform.position = new Vector3(350.0098f, -415.4108f, objek1[0].transform.position.z);
        objek1[1].transform.position = new Vector3(-527.3177f, 2f, objek1[1].transform.position.z);
        objek1[2].transform.position = new Vector3(448.4113f, 144, objek1[2].transform.position.z);
        objek1[3].transform.position = new Vector3(-470.2982f, 207.561f, objek1[3].transform.position.z);
        objek1[4].transform.position = new Vector3(-123.6314f, -384.3091f, objek1[4].transform.position.z);
        objek1[5].transform.position = new Vector3(485f, 147, objek1[5].transform.position.z);
        objek1[5].gotoAndStop(0);

        // Hides support layers 0 to 2; layer 2 belongs to background 1, which removeLatar2 also
        // hides.
        for (int i = 0; i < 3; i++)
        {
            latarPendukung[i].Hide(true);
        }
        urut = 0;
        urutKhusus1 = 0;
        urutKhusus2 = 0;
        urutKhusus3 = 0;
        urutComment = 0;
    }
    #endregion

    //2.1.1.2
    public void klikPesawat(IUIObject obj)
    {
        if (boleKlik != true)
        {
            PlayComment("animasi", 0);
            //kasih syarat dulu
            boleKlik = true;
            // Dispatches on the clicked object's name: "pesawat1" runs the objek2[2] sequence, any
            // other name runs the objek2[4] one.
            if (obj.name == "pesawat1")
            {
                objek2[2].SetAnimCompleteDelegate(selesaiAwal1);
                objek2[2].playAnimCode("awal");
            }
            else
            {
                PlaySFX(17, 0);
                objek2[4].SetAnimCompleteDelegate(selesaiAwal2);
                objek2[4].playAnimCode("awal");
            }
        }
    }

    public void selesaiAwal1(SpriteBase sprite)
    {
        objek2[2].SetAnimCompleteDelegate(null);
        urut = 35;
    }

    public void selesaiAwal2(SpriteBase sprite)
    {
        objek2[4].SetAnimCompleteDelegate(null);
        urut = 40;
    }

    public void burungSampai(EZAnimation anim)
    {
        // Called when an objek2[0] flight ends. With jgnTerbangLagi set, it only clears the flag.
        // With paksaMasuk true, it warps the bird to x -466.24 and starts another 10-second flight
        // to (450, 25), so the loop runs until a flag changes. Otherwise it plays "marah" at
        // savePosBurung, and selesaiMarah flies the bird to (450, 35) in 4 seconds, landing here
        // again.
        if (jgnTerbangLagi != true)
        {
            if (paksaMasuk == true) //kalo masih paksaMasuk = true burung ke ganggu
            {
                objek2[0].transform.position = new Vector3(-466.2401f, 35f, objek2[0].transform.position.z);
                animateObjek2[0] = AnimatePosition.Do(objek2[0].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(450, 25, objek2[0].transform.position.z), EZAnimation.linear, 10, 0, null, burungSampai);
            }
            else
            {
                PlaySFX(10, 0);
                // Set back to true so each switch of paksaMasuk to false yields one "marah".
                paksaMasuk = true;
                objek2[0].StopAnim();
                objek2[0].transform.position = savePosBurung;
                objek2[0].SetAnimCompleteDelegate(selesaiMarah);
                objek2[0].playAnimCode("marah");
            }
        }
        else
        {
            jgnTerbangLagi = false;
        }
        
    }

    public void selesaiMarah(SpriteBase sprite)
    {
        if (jgnTerbangLagi != true)
        {
            objek2[0].SetAnimCompleteDelegate(null);
            objek2[0].playAnimCode("terbang");
            animateObjek2[0] = AnimatePosition.Do(objek2[0].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(450, 35, objek2[0].transform.position.z), EZAnimation.linear, 4, 0, null, burungSampai);
        }
        else
        {
            jgnTerbangLagi = false;
        }
        
    }

    public void selesaiPesawat1(EZAnimation anim)
    {
        PlaySFX(9, 0);
        // objek2[3] plays "terbang" once the plane has flown off; selesaiPesawat3 then sets 50 for
        // the return.
        objek2[3].SetAnimCompleteDelegate(selesaiPesawat3);
        objek2[3].playAnimCode("terbang");
    }

    public void selesaiPesawat2(EZAnimation anim)
    {
        PlaySFX(9, 0);
        objek2[5].SetAnimCompleteDelegate(selesaiPesawat4);
        objek2[5].playAnimCode("terbang");
        // Unlike selesaiPesawat1, sets the next step here without waiting for objek2[5]'s
        // animation; selesaiPesawat4 only clears the delegate.
        urut = 45;
    }

    public void selesaiPesawat3(SpriteBase sprite)
    {
        objek2[3].SetAnimCompleteDelegate(null);
        urut = 50;
    }

    public void selesaiPesawat4(SpriteBase sprite)
    {
        objek2[5].SetAnimCompleteDelegate(null);
    }

    public void selesaiTerjun(EZAnimation anim)
    {
        urut = 50;
    }
    public void selesaiBalik1(EZAnimation anim)
    {
        urut = 55;
    }
    public void selesaiBalik2(EZAnimation anim)
    {
        urut = 60;
    }

    /// <summary>
    /// Runs when "awal" ends after case 55. It parks objek2[1] to [5], rolls the plane again, binds
    /// klikPesawat directly to the chosen one and clears boleKlik; varPen is not updated here.
    /// </summary>
    public void resetLatar2(SpriteBase sprite)
    {
        objek2[2].SetAnimCompleteDelegate(null);
        objek2[2].SetValueChangedDelegate(null);
        objek2[2].SetValueChangedDelegate(null);
        objek2[1].transform.position = new Vector3(-243.7148f, 431.3436f, objek2[1].transform.position.z);
        objek2[2].transform.position = new Vector3(334.8592f, -427.0817f, objek2[2].transform.position.z);
        objek2[3].transform.position = new Vector3(-219.984f, 220.7815f, objek2[3].transform.position.z);
        objek2[4].transform.position = new Vector3(342.6672f, -427.508f, objek2[4].transform.position.z);
        objek2[5].transform.position = new Vector3(-218.7971f, 220.1836f, objek2[5].transform.position.z);
        if (Random.Range(1, 3) == 1)
        {
            objek2[2].transform.position = new Vector3(288.4092f, -60.4265f, objek2[2].transform.position.z);
            objek2[2].SetValueChangedDelegate(klikPesawat);
            objek2[2].name = "pesawat1";
        }
        else
        {
            objek2[4].transform.position = new Vector3(294.9583f, -65f, objek2[4].transform.position.z);
            objek2[4].SetValueChangedDelegate(klikPesawat);
            objek2[4].name = "pesawat2";
        }
        boleKlik = false;
    }

    public void removeLatar2()
    {
        // paksaMasuk and jgnTerbangLagi are set so a pending bird arrival is swallowed and the
        // next flight starts in the warp loop. Then every objek2 move is ended, objek2[0] returns
        // to x -466.24, the rest are parked, and support layers 2 and 3 are hidden.
        boleKlik = false;
        paksaMasuk = true;
        jgnTerbangLagi = true;
        for (int i = 0; i < 6; i++)
        {
            if (animateObjek2[i] != null)
            {
                animateObjek2[i].End();
            }
            objek2[i].SetAnimCompleteDelegate(null);
            objek2[i].gotoAndStop(0);
        }
        objek2[0].transform.position = new Vector3(-466.2401f, 35f, objek2[0].transform.position.z);
        objek2[1].transform.position = new Vector3(-243.7148f, 431.3436f, objek2[1].transform.position.z);
        objek2[2].transform.position = new Vector3(334.8592f, -427.0817f, objek2[2].transform.position.z);
        objek2[3].transform.position = new Vector3(-219.984f, 220.7815f, objek2[3].transform.position.z);
        objek2[4].transform.position = new Vector3(342.6672f, -427.508f, objek2[4].transform.position.z);
        objek2[5].transform.position = new Vector3(-218.7971f, 220.1836f, objek2[5].transform.position.z);

        for (int i = 2; i < 4; i++)
        {
            latarPendukung[i].Hide(true);
        }

        urut = 0;
        urutKhusus1 = 0;
        urutKhusus2 = 0;
        urutKhusus3 = 0;
        urutComment = 0;
    }

    //2.1.1.3
    public void klikBuldozer(IUIObject obj)
    {
        if (boleKlik != true)
        {
            PlayComment("animasi", 0);
            //kasih syarat dulu
            boleKlik = true;
            // Branches on tanah and statusJalan. The first click from the reset state plays
            // "tuangPergi" and sets "pergi" and "penuh", and statusJalan goes back to "datang"
            // only in removeLatar4. After that, a click while "penuh" picks "angkut" or the
            // "jalanMaju" chain 50/50; "angkut" sets "kosong" and the chain keeps "penuh". A click
            // while "kosong" plays "datangPergi" and sets "penuh" again.
            if (statusJalan == "datang" && tanah == "kosong")
            {
                PlaySFX(21, 0);
                objek3[3].SetAnimCompleteDelegate(selesaiTuang);
                objek3[3].playAnimCode("tuangPergi");
                tanah = "penuh";
                statusJalan = "pergi";
                urutSFX = 1;
            }
            else if (statusJalan == "pergi" && tanah == "kosong")
            {
                PlaySFX(14, 0);
                objek3[3].SetAnimCompleteDelegate(selesaiTuang);
                objek3[3].playAnimCode("datangPergi");
                tanah = "penuh";
                urut = 70;
                urutSFX = 25;
            }
            else if ( Random.Range(1,3) == 1 )
            {
                PlaySFX(8, 0);
                objek3[0].SetAnimCompleteDelegate(selesaiAksi);
                objek3[0].playAnimCode("angkut");
                tanah = "kosong";
                urut = 65;
                urutSFX = 5;
            }
            else
            {
                PlaySFX(18, 0);
                objek3[0].SetAnimCompleteDelegate(selesaiAksiMaju);
                objek3[0].playAnimCode("jalanMaju");
            }

        }

    }

    /// <summary>
    /// These end-of-sequence callbacks clear their delegate and boleKlik so the next click is
    /// accepted; selesaiAksiMaju and selesaiAksiBan advance urut to the next animation instead.
    /// </summary>
    public void selesaiTuang(SpriteBase sprite)
    {
        objek3[3].SetAnimCompleteDelegate(null);
        boleKlik = false;
    }
    public void selesaiAksi(SpriteBase sprite)
    {
        objek3[0].SetAnimCompleteDelegate(null);
        boleKlik = false;
    }
    public void selesaiAksiMaju(SpriteBase sprite)
    {
        objek3[0].SetAnimCompleteDelegate(null);
        urut = 75;
    }
    public void selesaiAksiBan(SpriteBase sprite)
    {
        objek3[0].SetAnimCompleteDelegate(null);
        urut = 80;
    }
    public void selesaiAksiMundur(SpriteBase sprite)
    {
        objek3[0].SetAnimCompleteDelegate(null);
        boleKlik = false;
    }

    public void removeLatar4()
    {
        // Resets the buldozer state to its first-click branch, stops every objek3 animation at
        // frame 0 and parks all four at (700, 0).
        boleKlik = false;
        statusJalan = "datang";
        tanah = "kosong";

        for (int i = 0; i < 4; i++)
        {
            objek3[i].SetAnimCompleteDelegate(null);
            objek3[i].gotoAndStop(0);
        }
        objek3[0].transform.position = new Vector3(700f, 0f, objek3[0].transform.position.z);
        objek3[1].transform.position = new Vector3(700f, 0f, objek3[1].transform.position.z);
        objek3[2].transform.position = new Vector3(700f, 0f, objek3[2].transform.position.z);
        objek3[3].transform.position = new Vector3(700f, 0f, objek3[3].transform.position.z);

        urut = 0;
        urutKhusus1 = 0;
        urutKhusus2 = 0;
        urutKhusus3 = 0;
        urutComment = 0;
    }

    public void klikKapal1(IUIObject obj)
    {
        print("masukkapal1");
        if (boleKlik != true)
        {
            PlayComment("animasi", 0);
            //kasih syarat dulu
            boleKlik = true;
            // objek5[1] plays "jalan"; selesaiAnimKapal1 then rolls the variant again.
            objek5[1].SetAnimCompleteDelegate(selesaiAnimKapal1);
            objek5[1].playAnimCode("jalan");
        }
    }
    public void klikKapal2(IUIObject obj)
    {
        print("masukkapal2");
        if (boleKlik != true)
        {
            PlayComment("animasi", 0);
            //kasih syarat dulu
            boleKlik = true;
            // 50/50 between a short "jalan1" run with sound 16 and the longer urut chain starting
            // at case 85.
            if (Random.Range(1, 3) == 1)
            {
                PlaySFX(16, 0);
                objek5[2].SetAnimCompleteDelegate(selesaiAnimKapal2);
                objek5[2].playAnimCode("jalan1");
            }
            else
            {
                urut = 85;
            }
        }
    }

    public void selesaiAnimKapal1(SpriteBase sprite)
    {
        // Roll the visible variant again as in Start and bind the handler straight to the shown
        // object; varPen is left as it was.
        objek5[1].SetAnimCompleteDelegate(null);
        boleKlik = false;
        objek5[0].Hide(true);
        objek5[1].Hide(false);
        objek5[2].Hide(false);
        //ini nanti swap-swap 2.1 & 2.2
        if (Random.Range(1, 3) == 1)
        {
            objek5[2].Hide(true);
            objek5[1].playAnimCode("anim");
            objek5[1].SetValueChangedDelegate(klikKapal1);
        }
        else
        {
            objek5[1].Hide(true);
            objek5[0].Hide(false);
            objek5[0].playAnimCode("anim");
            objek5[2].SetValueChangedDelegate(klikKapal2);
        }
    }
    public void selesaiAnimKapal2(SpriteBase sprite)
    {
        // Sound 16 from klikKapal2 is stopped before the same layout reset and roll as in
        // selesaiAnimKapal1.
        sfx_GMiniatur.Stop();
        objek5[2].SetAnimCompleteDelegate(null);
        boleKlik = false;
        objek5[0].Hide(true);
        objek5[1].Hide(false);
        objek5[2].Hide(false);
        //ini nanti swap-swap 2.1 & 2.2
        if (Random.Range(1, 3) == 1)
        {
            objek5[2].Hide(true);
            objek5[1].playAnimCode("anim");
            objek5[1].SetValueChangedDelegate(klikKapal1);
        }
        else
        {
            objek5[1].Hide(true);
            objek5[0].Hide(false);
            objek5[0].playAnimCode("anim");
            objek5[2].SetValueChangedDelegate(klikKapal2);
        }
    }
    public void selesaiAnimKapal2_2(EZAnimation anim)
    {
        urut = 90;
    }

    public void selesaiLompat(SpriteBase sprite)
    {
        objek5[3].SetAnimCompleteDelegate(null);
        urut = 95;
    }
    public void selesaiPergi(EZAnimation anim)
    {
        urut = 100;
    }
    public void selesaiDatang(EZAnimation anim)
    {
        urut = 105;
    }
    public void selesaiSampai(SpriteBase sprite)
    {
        objek5[3].SetAnimCompleteDelegate(null);
        urut = 110;
    }
    public void selesaiBalik(SpriteBase sprite)
    {
        objek5[2].SetAnimCompleteDelegate(null);
        objek5[2].playAnimCode("layar");
        urut = 115;
    }
    public void selesaiBalikKapal2(EZAnimation anim)
    {
        // Undo case 90's move of objek5[0] and case 90's frame hold on objek5[2], then roll the
        // variant again like the other kapal callbacks.
        objek5[0].transform.position = new Vector3(-213.7674f, -60.20879f, objek5[0].transform.position.z);
        objek5[2].gotoAndStop(0);
        boleKlik = false;
        objek5[0].Hide(true);
        objek5[1].Hide(false);
        objek5[2].Hide(false);
        //ini nanti swap-swap 2.1 & 2.2
        if (Random.Range(1, 3) == 1)
        {
            objek5[2].Hide(true);
            objek5[1].playAnimCode("anim");
            objek5[1].SetValueChangedDelegate(klikKapal1);
        }
        else
        {
            objek5[1].Hide(true);
            objek5[0].Hide(false);
            objek5[0].playAnimCode("anim");
            objek5[2].SetValueChangedDelegate(klikKapal2);
        }
    }

    public void removeLatar5()
    {

        // Ends objek5 moves, stops all four at frame 0, parks them at (0, 500) and hides support
        // layers 4 and 5.
        boleKlik = false;
        
        for (int i = 0; i < 4; i++)
        {
            if (animateObjek5[i] != null)
            {
                animateObjek5[i].End();
            }
            objek5[i].SetAnimCompleteDelegate(null);
            objek5[i].gotoAndStop(0);
        }

        objek5[0].transform.position = new Vector3(0f, 500f, objek5[0].transform.position.z);
        objek5[1].transform.position = new Vector3(0f, 500, objek5[1].transform.position.z);
        objek5[2].transform.position = new Vector3(0f, 500, objek5[2].transform.position.z);
        objek5[3].transform.position = new Vector3(0f, 500, objek5[3].transform.position.z);

        for (int i = 4; i < 6; i++)
        {
            latarPendukung[i].Hide(true);
        }

        urut = 0;
        urutKhusus1 = 0;
        urutKhusus2 = 0;
        urutKhusus3 = 0;
        urutComment = 0;

    }


    ////////////////////////////////////////
    //2.1.1.4
    private void traficLight()
    {
        // Advances the phase 1→2→3→4→1 with (idx % 4) + 1, so 4 % 4 + 1 = 1, and shows frame idx -
        // 1 on objek4[0] to [3]. The invoke is cancelled and rescheduled each time, so phases 2
        // and 4 last 2 seconds and phases 1 and 3 last 5, making one full cycle 14 seconds.
        CancelInvoke("traficLight");
        idxWarnaLampu = (idxWarnaLampu % 4) + 1;
        for (int i = 0; i < 4; i++)
        {
            objek4[i].gotoAndStop(idxWarnaLampu - 1);
        }
        if (idxWarnaLampu == 2 || idxWarnaLampu == 4)
        {
            InvokeRepeating("traficLight", 2, 2);
        }
        else
        {
            InvokeRepeating("traficLight", 5, 5);
        }
    }


    public void klikBiru(IUIObject obj)
    {
        // Phase 3 at the click means drive straight through (urutKhusus1 = 5); any other phase
        // means stop and wait for phase 3 (10).
        if (boleKlikBiru != true)
        {
            PlayComment("animasi", 0);
            boleKlikBiru = true;
            if (idxWarnaLampu == 3)
            {
                urutKhusus1 = 5;
            }
            else
            {
                urutKhusus1 = 10;
            }
               
        }
    }

    public void klikHitam(IUIObject obj)
    {
        // Same as klikBiru, but objek4[5] drives through only in phase 1.
        if (boleKlikHitam != true)
        {
            PlayComment("animasi", 0);
            boleKlikHitam = true;
            if (idxWarnaLampu == 1)
            {
                urutKhusus2 = 5;
            }
            else
            {
                urutKhusus2 = 10;
            }
        }
    }

    public void klikMerah(IUIObject obj)
    {
        if (boleKlikMerah != true)
        {
            PlayComment("animasi", 0);
            boleKlikMerah = true;
            // Random.Range(1, 3) returns only 1 or 2. In phase 3, route 1 drives off and route 2
            // goes to the "cuci" spot. In any other phase both stop at the line (10), and case 15
            // rolls the route again with three choices.
            mauKemana = Random.Range(1, 3);
            if (mauKemana == 1)
            {
                if (idxWarnaLampu == 3)
                {
                    urutKhusus3 = 5;
                }
                else
                {
                    urutKhusus3 = 10;
                }
            }
            else if (mauKemana == 2)
            {
                if (idxWarnaLampu == 3)
                {
                    urutKhusus3 = 25;
                }
                else
                {
                    urutKhusus3 = 10;
                }
            }
                
        }
    }

    public void selesaiBiruJalan(EZAnimation anim)
    {
        // Jump to the re-entry spot (273.15, 351.25) so case 20's return enters from there.
        objek4[4].transform.position = new Vector3(273.152f, 351.2526f, objek4[4].transform.position.z);
        urutKhusus1 = 20;
    }
    public void selesaiBiru(EZAnimation anim)
    {
        boleKlikBiru = false;
    }


    public void selesaiHitamJalan(EZAnimation anim)
    {
        // Jump to the re-entry spot x 457.87 so case 20's return enters from the right.
        objek4[5].transform.position = new Vector3(457.8748f, 5f, objek4[5].transform.position.z);
        urutKhusus2 = 20;
    }
    public void selesaiBerhentiBiru(EZAnimation anim)
    {
        // Reaching the stop spot hands over to case 15 of the mover, which polls the light.
        urutKhusus1 = 15;
    }
    public void selesaiBerhentiHitam(EZAnimation anim)
    {
        urutKhusus2 = 15;
    }
    public void selesaiBerhentiMerah(EZAnimation anim)
    {
        urutKhusus3 = 15;
    }

    public void selesaiHitam(EZAnimation anim)
    {
        boleKlikHitam = false;
    }

    public void selesaiMerahJalan(EZAnimation anim)
    {
        // Jump to the re-entry spot (-171.94, -333.78) shared with siapCuci; case 20 drives home
        // from there.
        objek4[6].transform.position = new Vector3(-171.9406f, -333.7836f, objek4[6].transform.position.z);
        urutKhusus3 = 20;
    }
    public void selesaiMerah(EZAnimation anim)
    {
        boleKlikMerah = false;
    }
    public void mobilMasuk(EZAnimation anim)
    {
        // Sequence: sound 12, frame 15 and a move to the "cuci" spot, then "cuci". selesaiCuci
        // plays sound 3 and objek4[7]'s "anim". keluarSelesaiCuci plays sound 11, moves objek4[6]
        // and plays "keluarCuci". siapCuci then resets it to frame 0 at the re-entry spot and sets
        // 20 to drive home.
        PlaySFX(12, 0);
        objek4[6].gotoAndStop(15);
        objek4[6].transform.position = new Vector3(-5.010742f, 90.62389f, objek4[6].transform.position.z);
        objek4[6].SetAnimCompleteDelegate(selesaiCuci);
        objek4[6].playAnimCode("cuci");
    }
    public void selesaiCuci(SpriteBase sprite)
    {
        PlaySFX(3, 0);
        objek4[6].SetAnimCompleteDelegate(null);
        objek4[7].SetAnimCompleteDelegate(keluarSelesaiCuci);
        objek4[7].playAnimCode("anim");
    }
    public void keluarSelesaiCuci(SpriteBase sprite)
    {
        PlaySFX(11, 0);
        objek4[7].SetAnimCompleteDelegate(null);
        objek4[6].transform.position = new Vector3(-307.0468f, 48.51347f, objek4[6].transform.position.z);
        objek4[6].SetAnimCompleteDelegate(siapCuci);
        objek4[6].playAnimCode("keluarCuci");
    }
    public void siapCuci(SpriteBase sprite)
    {
        objek4[6].SetAnimCompleteDelegate(null);
        objek4[6].gotoAndStop(0);
        objek4[6].transform.position = new Vector3(-171.9406f, -333.7836f, objek4[6].transform.position.z);
        urutKhusus3 = 20;
    }

    public void mobilMasukRumah(EZAnimation anim)
    {
        // Sound 13 and "masuk"; selesaiMasukRumah hands over to case 35, which waits before
        // "keluar1".
        PlaySFX(13, 0);
        objek4[6].SetAnimCompleteDelegate(selesaiMasukRumah);
        objek4[6].playAnimCode("masuk");
    }
    public void selesaiMasukRumah(SpriteBase sprite)
    {
        objek4[6].SetAnimCompleteDelegate(null);
        urutKhusus3 = 35;
    }
    public void selesaiMaling(SpriteBase sprite)
    {
        objek4[6].SetAnimCompleteDelegate(null);
        urutKhusus3 = 40;
    }


    public void removeLatar3()
    {
        // Resets the light phase to 1, the three mover flags and the route, ends objek4 moves,
        // stops every objek4 sprite at frame 0, parks them at (0, 1500) and hides support layers 6
        // and 7.
        urutKhusus1 = 0;
        urutKhusus2 = 0;
        urutKhusus3 = 0;

        idxWarnaLampu = 1;
        warnaLampu = "merah";
        boleKlikBiru = false;
        boleKlikHitam = false;
        boleKlikMerah = false;
        mauKemana = -1;

        for (int i = 0; i < 8; i++)
        {
            if (animateObjek4[i] != null)
            {
                animateObjek4[i].End();
            }
            objek4[i].SetAnimCompleteDelegate(null);
            objek4[i].gotoAndStop(0);
        }
        objek4[0].transform.position = new Vector3(0f, 1500f, objek4[0].transform.position.z);
        objek4[1].transform.position = new Vector3(0f, 1500f, objek4[1].transform.position.z);
        objek4[2].transform.position = new Vector3(0f, 1500f, objek4[2].transform.position.z);
        objek4[3].transform.position = new Vector3(0f, 1500f, objek4[3].transform.position.z);
        objek4[4].transform.position = new Vector3(0f, 1500f, objek4[4].transform.position.z);
        objek4[5].transform.position = new Vector3(0f, 1500f, objek4[5].transform.position.z);
        objek4[6].transform.position = new Vector3(0f, 1500f, objek4[6].transform.position.z);
        objek4[7].transform.position = new Vector3(0f, 1500f, objek4[7].transform.position.z);


        for (int i = 6; i < 8; i++)
        {
            latarPendukung[i].Hide(true);
        }

        urut = 0;
        urutKhusus1 = 0;
        urutKhusus2 = 0;
        urutKhusus3 = 0;
        urutComment = 0;
    }

    //region sound effect
    private void PlaySFXLoop(int index, float delay)
    {
        // Both effect helpers swap the clip on one shared AudioSource each, so a new sound cuts
        // off the previous one on that source. The float delay is cast for the ulong Play
        // overload, whose delay Unity counts in samples; callers here pass 0.
        sfx_GMiniaturLoop.audio.clip = sfx_list[index];
        sfx_GMiniaturLoop.Play((ulong)delay);
    }

    private void gadaReaksi()
    {
        // Idle prompt fired by the 50-second invoke that OnGUI restarts on input.
        PlayComment("takReaksi", 0);
    }

    private void PlaySFX(int index, float delay)
    {
        sfx_GMiniatur.audio.clip = sfx_list[index];
        sfx_GMiniatur.Play((ulong)delay);
    }
    private void PlayComment(string tipeKomen, float delay)
    {
        //pake yg mana? 0 apa 1?
        int pakeindex = -1;
        // Only the type "semangat" is filtered: it plays only when no comment is playing and the
        // language is "Indo" or "Eng". Every other type replaces whatever is playing.
        // komenSekarang is updated even when gameLang matches neither language and no clip plays.
        if (tipeKomen != "semangat" || (gameLang == "Indo" && komentar_GMiniatur.isPlaying == false) || (gameLang == "Eng" && komentar_GMiniatur.isPlaying == false))
        {
            komenSekarang = tipeKomen;
            if (tipeKomen == "penjelasan")
            {
                pakeindex = 0;
            }
            else if (tipeKomen == "animasi")
            {
                // Random.Range excludes its upper bound, so "animasi" picks clip 1 or 2,
                // "takReaksi" 3 or 4, "bacaSoal" 5 or 6 and "keluar" 7 or 8. With the fixed mainan
                // clips 9 to 13, both language arrays need at least 14 clips.
                pakeindex = Random.Range(1, 3);
            }
            else if (tipeKomen == "takReaksi")
            {
                pakeindex = Random.Range(3, 5);
            }
            else if (tipeKomen == "bacaSoal")
            {
                pakeindex = Random.Range(5, 7);
            }
            else if (tipeKomen == "keluar")
            {
                pakeindex = Random.Range(7, 9);
            }
            else if (tipeKomen == "mainan1")
            {
                pakeindex = 9;
            }
            else if (tipeKomen == "mainan2")
            {
                pakeindex = 10;
            }
            else if (tipeKomen == "mainan3")
            {
                pakeindex = 11;
            }
            else if (tipeKomen == "mainan4")
            {
                pakeindex = 12;
            }
            else if (tipeKomen == "mainan5")
            {
                pakeindex = 13;
            }


            if (gameLang == "Indo")
            {
                komentar_GMiniatur.audio.clip = komentar_listIndo[pakeindex];
                komentar_GMiniatur.Play((ulong)delay);
            }
            else if (gameLang == "Eng")
            {
                komentar_GMiniatur.audio.clip = komentar_listEng[pakeindex];
                komentar_GMiniatur.Play((ulong)delay);
            }
        }       
    }

    //agar ketika di klik sekali, terhitung 1 kali jg rect2-nya
    void OnGUI()
    {
        // OnGUI can run several times per frame, and Event.isMouse is true for mouse down, up and
        // drag events, so one click can pass through here more than once.
        Event e = Event.current;
        if (e.isMouse) //saat di klik
        {
            if (komentar_GMiniatur.isPlaying == true)
            {
                // A click skips only "penjelasan", "takReaksi" and "keluar". Stopping "penjelasan"
                // lets urutComment case 1 move on next frame, unless a background was already
                // picked, in which case the chain is halted. Stopping "keluar" lets the exit load
                // happen at once.
                if (komenSekarang == "penjelasan" || komenSekarang == "takReaksi" || komenSekarang == "keluar")
                {
                    if (komenSekarang == "penjelasan" && pindahLatar == true)
                    {
                        urutComment = 0;
                    }
                    komentar_GMiniatur.Stop();
                }
            }
            // Any mouse event restarts the 50-second idle timer.
            CancelInvoke("gadaReaksi");
            InvokeRepeating("gadaReaksi", 50, 50);
        }
    }


    // =====================================
    // ==== BELOW IS CHANGING SCENE CODE ====
    // =====================================
    #region comunicating with UI Manager
    private void klikUI(IUIObject obj)
    {
        // Only raises the back request and shows the overlay; Update case 0 performs the exit on
        // the next frame.
        classUI.isCallUIBack = true;
        UIKotakTransparan.Hide(false);
    }
    #endregion // CHANGING SCENE LISTENER

}
