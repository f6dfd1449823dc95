using UnityEngine;
using System;


public class MessageBox : MonoBehaviour {
	
	// Di dalam Message Box ada button Ok di kanan.
	public UIButton tblOk;
	
	public SpriteText txtStatus;
	
	public SpriteText txtPesan;
	
	// Ini adalah container dari Loading status.
	public UIButtonMaxi sfLoading;
	
	void Start () {
		// Menjalankan satu method yang bernama klikMe, disaat button Ok di-klik sama pemain.
		tblOk.AddValueChangedDelegate(this.klikMe);
	}
	
	public void ShowPesan( string status, string pesan, bool onLoading ) {
		// Menampilkan objek loading dan text status, atau status dan pesan
		// tanpa loading.
		if(onLoading){
			sfLoading.active = true;
			this.tblOk.active = false;
			txtStatus.Text = status;
		} else {
			// Menampilkan status dan pesan, lalu menyembunyikan loading.
			txtStatus.Text = status;
			txtPesan.Text = pesan;
			sfLoading.active = false;
		}
	}
	
	public void SelesaiLoading( string status, string pesan ){
		txtStatus.Text = status;
		txtPesan.Text = pesan;
		this.tblOk.active = true;
		this.sfLoading.active = false;
	}
	
	void klikMe( IUIObject obj ) {
		if(obj.name == "tblOk"){
			// Memberikan audio klik MainSFX
			GameObject.Find("AudioSFX").GetComponent<AudioSource>().Play();
			
			// Setelah object ini di-klik. Object ini akan dihilangkan selama-lamanya.
			Destroy(this.gameObject);
		}
	}
}
