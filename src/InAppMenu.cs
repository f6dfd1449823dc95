using UnityEngine;
using System.Collections;
using System;
using System.IO;

public class InAppMenu : MonoBehaviour {
	
	public UIButton buttExit;
	
	// Object Button Kiri Atas
	public UIButton buttBuy;
	public UIButton buttBeli;
	public UIButton buttRestore;
	
	
	public AudioSource SFX;
	
	// Berisi gambar yang digunakan pada halaman menu-menu game. Misalnya gembok sama kata-kata bimbingan.
	private exSprite xSprBackground;

	void Awake () {
		InAppMaxi.Instance.init();
	}

	void Start(){
		// Menyembunyikan iklan.
		MaxiAds.SetVisible(false);
		// Menandai bahwa halaman berasal dari menu in-app.
		GlobalDefines.Instance.ISFROMAUTO = true;
		
		if(GlobalDefines.Instance.LANGUAGE == "Indo"){
			this.buttBeli.SetValueChangedDelegate( this.clickBuy );
			Destroy( this.buttBuy.gameObject );
		}
		else{
			this.buttBuy.SetValueChangedDelegate( this.clickBuy );
			Destroy( this.buttBeli.gameObject );
		}
		
		// Menambahkan script untuk tombol restore.
		this.buttRestore.SetValueChangedDelegate( this.ClickRestore );
		// Menambahkan script untuk tombol exit.
		buttExit.SetValueChangedDelegate( this.clickExit );
		
		//Gambar main
		xSprBackground = Instantiate(Resources.Load("InApp/"+GlobalDefines.Instance.PROMOSCENE+" "+
			                              GlobalDefines.Instance.LANGUAGE, typeof(exSprite))) as exSprite;



	}

	void clickBuy( IUIObject obj ){
		if(!this.SFX.isPlaying){
			this.SFX.Play();
			(Instantiate( Resources.Load("Launcher/Launcher", typeof(MaxiLauncher) )) as MaxiLauncher).Init( BuyFromGP, BuyFromSaldo );
		}
	}

	void BuyFromGP(){
		StartCoroutine("goBuy");
	}

	void BuyFromSaldo(){
		PlayerPrefs.SetInt("UnlockPremium", 2);
		MaxiAds.SetVisible(false);
		GlobalDefines.Instance.lockAds = true;
		PlayerPrefs.Save();
		GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
		Application.LoadLevel("loading");
	}
	
	void clickExit( IUIObject obj ){
		if(!this.SFX.isPlaying){
			this.SFX.Play();
			StartCoroutine("goExit");
		}
	}
	
	void ClickRestore( IUIObject obj ){
		if(!this.SFX.isPlaying){
			this.SFX.Play();
			StartCoroutine("GoRestore");
		}
	}
	
	IEnumerator GoRestore(){
		// Tunggu hingga akhir dari frame
		yield return new WaitForEndOfFrame();
		
		// Lakukan perulangan selama SFX statusnya masih diputar...
		while(this.SFX.isPlaying){
			yield return null;
		}
		
		if(InAppMaxi.isInited){
			if(Singletone<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased("batita_full_premium")){
				PlayerPrefs.SetInt("UnlockPremium", 1);
				MaxiAds.SetVisible(false);
				GlobalDefines.Instance.lockAds = true;
				PlayerPrefs.Save();
			}
			else{
				// Menampilkan pesan dalam Bahasa Indonesia atau Bahasa Inggris.
				if(GlobalDefines.Instance.LANGUAGE == "Indo"){
					AndroidMessage.Create("Informasi",
					                      "Tidak ada data yang perlu direstore");
				}
				else{
					AndroidMessage.Create("Information",
					                      "There is no data to be restored");
				}
			}
		}
	}
	
	IEnumerator goBuy(){
		// Lakukan hal ini pada akhir dari bingkai...
		yield return new WaitForEndOfFrame();
		
		// Lakukan perulangan selama SFX statusnya masih diputar
		while(this.SFX.isPlaying){
			// Melakukan hal di baris ini sebanyak satu kali dalam satu tik.
			yield return null;
		}
		
		// Melakukan pembelian produk premium.
		InAppMaxi.Instance.BuyPremiumProduct();
	}
	
	IEnumerator goExit(){
		yield return new WaitForEndOfFrame();
		
		while(this.SFX.isPlaying){
			yield return null;
		}
		
		GlobalDefines.Instance.LOADINGTOSCENE = "SubMenu";
		Application.LoadLevel("loading");
	}
	
	void Update(){
	}
}
