using System;
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

public class SubMenu : MonoBehaviour
{
	// True jika terjadi tabrakan antara dua objek.
	public bool BoleMasukCollider = false;

	//berisi 12 komponen UIButton
	public UIButtonMaxi[] bt_Icon = new UIButtonMaxi[12]; 
	private int maxBtIcon = 12;

	public AudioSource[] sfxList = new AudioSource[12];
	
	// Menyimpan urutan dari segala kejadian yang terjadi pada halaman ini.
	private int MainUrut;
	
	// Menyimpan icon yang di-klik.
	private int clickedIcon;
	
	// Bernilai true jika terjadi touch mouse.
	private bool adaButtonDown;

	// Untuk mengakses animasi bobby pada halaman ini.
	private UIButtonMaxi objBobby;

	// Menyimpan parameter tujuan akhir setiap pemilihan icon.
	private string[] gotoThisPage = new string[13];
	
	// Untuk mengakses komponen AudioSource yang nantinya berisi komentar bobby.
	public AudioSource audioSourceKomentar;
	
	// Berisi komentar bobby untuk tiap bahasa.
	public AudioClip[] commentListIndo = new AudioClip[1];
	public AudioClip[] commentListEng = new AudioClip[1];
	
	// Berisi tentang otoritas bahasa yang digunakan.
	private string GameLang = "indo";
	
	// Untuk mengakses status di class UI.
	private UI classUI = new UI();
	
	// Urutan pada halaman User Interface dimulai dari index ini.
	private int urutUI;
	
	// Menerima objek dari UIButton.
	public UIButton UIBawah;
	
	// Menerima objek dari UIButton.
	public UIButton UIKotakTransparan;
	
	// Untuk menyimpan komponen dari class UIButton.
	public UIButton[] userInterface;
	
	// Dipakai untuk pengecekan buka tidaknya fitur pada menu in-app.
	private bool isLock = true;

	
	
	
	private void Start(){
		// Kumpulan method untuk dieksekusi pertama kali saat class SubMenu dijalankan.
		InAppMaxi.Instance.cekAlreadyBuy();
		GlobalDefines.Instance.ISFROMAUTO = false;
		
		if(PlayerPrefs.HasKey("UnlockPremium")){
			// Jika premium sudah dibuka, maka "Kumpulan Gembok" dihancurkan.
			Destroy(GameObject.Find("Kumpulan Gembok").gameObject); //Menghancurkan object
			isLock = false;
		}
		else{
			// Menjalankan method playAnimCode dari setiap gembok.
			UIButtonMaxi[] temp = GameObject.Find("Kumpulan Gembok").GetComponentsInChildren<UIButtonMaxi>();
			print(temp.Length);
			// Melakukan perulangan sebanyak jumlah gembok.
			for (int c=0;c<temp.Length;c++){
				temp[c].playAnimCode(0);
			}
		}
		
		this.urutUI = 0;
		this.UIKotakTransparan.Hide(true);
		
		// Menyembunyikan semua user interface, yaitu tombol ya, tidak, berikut
		// background transparannya.
		for(int x = 0; x < 7; x++){
			this.userInterface[x].Hide(true);
		}
		
		// Mengembalikan status pemanggilan UI ke false.
		classUI.isCallUIBack = false;
		
		// Menjalankan fungsi klikUI.
		this.UIBawah.SetValueChangedDelegate(this.klikUI);
		
		// Menerima nilai bahasa dari GlobalDefines melalui class UI.
		GameLang = classUI.gameLanguage;
		
		// Mengubah nama bahasa menjadi huruf kecil.
		GameLang = GameLang.ToLowerInvariant();
		
		// Menampilkan bahasa yang digunakan pada console.
		print("Lang " + GameLang);
		
		// Metode ini berisi daftar-daftar tujuan ke mana saja setelah menekan objek
		// Button pada halaman submenu.
		gotoThisPage[0] = "GAquarium";
		gotoThisPage[1] = "GBelajarAngka";
		gotoThisPage[2] = "GAbjad";
		gotoThisPage[3] = "GBukaGambar";
		gotoThisPage[4] = "GCariHewan";
		gotoThisPage[5] = "GKenalBenda";
		gotoThisPage[6] = "GMainBola";
		gotoThisPage[7] = "GMainTaman";
		gotoThisPage[8] = "GMakananKesukaan";
		gotoThisPage[9] = "GKenalWarna";
		gotoThisPage[10] = "GMiniatur";
		gotoThisPage[11] = "GMusik";
		gotoThisPage[12] = "InAppMenu";
		
		// Melakukan pengecekan pada ke duabelas icon dan memberikan nama untuk
		// setiap objek.
		for (int a=0;a<this.maxBtIcon;a++){
            this.bt_Icon[a].name = "icon_" + a;
            this.bt_Icon[a].AddValueChangedDelegate(this.KlikBtIcon);
		}
		
		// Mencari objek bobby.
		this.objBobby = GameObject.Find("bobby").GetComponent<UIButtonMaxi>();
		this.MainUrut = 100;
	}

	void KlikBtIcon( IUIObject obj ){
		// Mengecek MainUrut yang nilainya didapatkan dari void start.
		if(this.MainUrut < 100)	return;
		
		// Melakukan looping pengecekan variabel bt_Icon[a] sebanyak dua belas
		// kali untuk mencari icon yang diklik.
		for (int a=0;a<this.maxBtIcon;a++){
			if(obj == this.bt_Icon[a]){
			    this.bt_Icon[a].playAnimCode("anim");
			    this.sfxList[a].Play();
			    this.clickedIcon = a;
			    this.MainUrut = 200;
			    break;
			}
		}
	}
	
	void Update (){
		// Melakukan prosedur berdasarkan pengecekan index urutUI.
		switch (this.urutUI){
		
		case 0:
			// Melakukan pengecekan awal dengan menggunakan objek dari class UI milik sendiri.
			if(this.classUI.isCallUIBack){
				// Berhentikan audio komentar bobby.
				this.audioSourceKomentar.Stop();
				// Hentikan animasi dari bobby pada index nol.
				this.objBobby.gotoAndStop(0);
				// Jadikan boolean akan false.
				this.BoleMasukCollider = false;
				// Menjadikan index minus lima.
				this.MainUrut = (-5);
				// Menjadikan index sepuluh.
				this.urutUI = 10;
			}
			break;
		case 5:
			if(!this.audioSourceKomentar.isPlaying){
				this.classUI.isCallUIBack = false;
				GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
				Application.LoadLevel("loading");
				this.urutUI = (-5);
			}
			break;
		case 10:
			break;
		}
		
		// Melakukan proses pengecekan jika memenuhi ketentuan maka....
		if(this.MainUrut >= 100 && this.MainUrut < 200){
			
			for (int a=0;a<this.maxBtIcon;a++){
				// Mendeteksi kursor yang berada di atas icon
				if(this.bt_Icon[a].isOver() && !this.bt_Icon[a].IsAnimating()){
					// Jalankan animasi dari tiap-tiap object array
				    this.bt_Icon[a].playAnimCode("anim");
					// Jalankan suara dari tiap-tiap object array
				    this.sfxList[a].Play();
				    break;
				}
			}
			
		}
		
		// Bagian proses pemrosesan hasil pengecekan di atas.
		switch (this.MainUrut){
		case 100:
            if(GlobalDefines.Instance.PERLUKOMENSUBMENU){
				this.PlayComment("cara-main", 0f);
				int Pick2 = UnityEngine.Random.Range(0, 4);
				string animName = Pick2.ToString()+this.GameLang;
				this.objBobby.playAnimCode(animName);
				UIManager.instance.blockInput = true;
                GlobalDefines.Instance.PERLUKOMENSUBMENU = false;
            }
			this.BoleMasukCollider = true;
			this.MainUrut = 120;
			break;
		case 120:
			if(!this.audioSourceKomentar.isPlaying){
				this.objBobby.gotoAndStop(0);
				UIManager.instance.blockInput = false;
				int Pick2 = UnityEngine.Random.Range(0, 2);
				string animName = Pick2.ToString()+"kedip";
				this.objBobby.playAnimCode(animName);
				this.MainUrut = 130;
			}
            break;
		case 200:
            this.objBobby.StopAnim();
			UIManager.instance.blockInput = true;
			this.BoleMasukCollider = false;
			this.MainUrut = 210;
			break;
		case 210:
			if(!this.bt_Icon[this.clickedIcon].IsAnimating()){
				if(this.gotoThisPage[this.clickedIcon] != string.Empty){
					if(this.isLock && this.clickedIcon != 2 && this.clickedIcon != 3){
						GlobalDefines.Instance.PROMOSCENE = this.gotoThisPage[this.clickedIcon];
						this.clickedIcon = 12;
					}
					GlobalDefines.Instance.LOADINGTOSCENE = this.gotoThisPage[this.clickedIcon];
					Application.LoadLevel("loading");
					this.MainUrut = 220;
				}
				else if(this.gotoThisPage[this.clickedIcon] == string.Empty){
					this.MainUrut = 100;
				}
			}
			break;
		}
		
		// Melakukan pengecekan jika terpenuhi maka...
		this.adaButtonDown = Input.GetMouseButtonDown(0);
		
		// Akan berhenti menjalankan suara jika melakukan klik
		if(this.adaButtonDown && this.audioSourceKomentar.isPlaying){
            this.audioSourceKomentar.Stop();
			if(this.objBobby.IsAnimating()){
				this.objBobby.gotoAndStop(0);
			}
		}
	}
	
	void PlayComment (string tipeKomen, float delay){
		// void ini memainkan suara yang dimau berdasarkan parameter input.
		
		// Index komentar yang akan diputar.
		int isiBa = -1;
					
		// Komentar semangat tidak diputar jika masih ada komentar yang berjalan.
		if(tipeKomen != "semangat" || !this.audioSourceKomentar.isPlaying){
			// Menentukan index komentar berdasarkan tipenya.
		    switch(tipeKomen){
			// Memutar audio jika user memainkan cara-main
	        case "cara-main": isiBa = 0; break;
			}	
			
			// Dimainin klo bahasanya indo.
			if(this.GameLang == "indo"){
				this.audioSourceKomentar.audio.clip = this.commentListIndo[isiBa];
			}
			// Dimainin klo bahasanya eng.
			else if(this.GameLang == "eng"){
				this.audioSourceKomentar.audio.clip = this.commentListEng[isiBa];
			}
			
			// Memutar komentar.
			this.audioSourceKomentar.Play((ulong)delay);
		}
	}
	
	private void klikUI( IUIObject obj ) {
		// Menandai bahwa UI kembali dipanggil.
		this.classUI.isCallUIBack = true;
		
		
		// Menampilkan background transparan.
		this.UIKotakTransparan.Hide(false);
		
		for(int x = 0; x < 7; x++){
			// Menampilkan tombol sesuai bahasa. Untuk indo selain angka 5 dan 6,
			// untuk eng selain angka 0 dan 1.
			if(this.GameLang == "indo"){
				if(x != 5 && x != 6){
					this.userInterface[x].Hide(false);
				}
			}
			else if(this.GameLang == "eng"){
				if(x != 0 && x != 1){
					this.userInterface[x].Hide(false);
				}
			}
		}
		
		if(this.GameLang == "indo"){
			// Pemrosesan variabel class UIButton. Jika nilai array ke 0 adalah tombol no (false) maka
			// lakukan method btnNo. Hal ini pun berlaku juga untuk tombol ya (true) nilai dari array
			// komponen 1.
			this.userInterface[0].SetValueChangedDelegate(this.btnNo);
			this.userInterface[1].SetValueChangedDelegate(this.btnYa);
		}
		else if(this.GameLang == "eng"){
			// Untuk bahasa eng tombol no ada di array ke 5 dan tombol ya di array ke 6.
			this.userInterface[5].SetValueChangedDelegate(this.btnNo);
			this.userInterface[6].SetValueChangedDelegate(this.btnYa);
		}
	}
	
	
	private void btnNo( IUIObject obj ){
		// Memunculkan informasi tombol mana yang diklik pada bagian console.
		print("no "+obj.name);

		// Mengembalikan nilai classUI variabel isCallUIBack ke nilai ---> FALSE
		this.classUI.isCallUIBack = false;
		
		// Menyembunyikan background transparan.
		this.UIKotakTransparan.Hide(true);
		for(int x = 0; x < 7; x++){
			// Menyembunyikan semua tombol user interface.
			this.userInterface[x].Hide(true);
		}
		
		// Data yang diload dari script ini adalah berdasarkan apa yang diklik.
		if(this.GameLang == "indo"){
			// Memberikan nilai null pada delegate tombol nol dan satu.
			this.userInterface[0].SetValueChangedDelegate(null);
			this.userInterface[1].SetValueChangedDelegate(null);
		}
		else if(this.GameLang == "eng"){
			this.userInterface[5].SetValueChangedDelegate(null);
			this.userInterface[6].SetValueChangedDelegate(null);
		}
		
		// Mengembalikan urutan ke awal.
		this.MainUrut = 100;
		this.urutUI = 0;
	}
	
	private void btnYa( IUIObject obj ){
		GlobalDefines.Instance.LOADINGTOSCENE = "AutoRun";
		Application.LoadLevel("loading");
	}
}
