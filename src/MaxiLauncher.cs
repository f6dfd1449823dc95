/*
 * Drives the launcher's purchase panel: Init stores two callbacks and routes button clicks to
 * KlikMe, which branches on the clicked object's name. The launcher button starts a chain that
 * waits for MaxiBuy's key and product state, logs in with the key entry's email and password,
 * checks for an existing transaction, and then either reports success or shows an offer whose
 * action depends on whether saldo covers harga. Buying creates a transaction, subtracts harga
 * locally and sends the new saldo. MaxiBuy.IsLoading serves as a shared busy flag that blocks
 * clicks, and it is cleared together with destroying the load spinner by each callback that ends a
 * chain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MaxiLauncher: MonoBehaviour
{
	#region Define
	/// <summary>
	/// onBuy runs on the buttGP click; onOpen runs from the OK button of a success message box.
	/// </summary>
	public delegate void OnBuyFromGooglePlay();
	public delegate void OnOpenFromSaldo();
	public exSprite exsBeli;
	public UIButton buttGP;
	public UIButton buttLauncher;
	public UIButton buttHelp;
	
	public exSprite exsInfoAccount;
	public UIButton buttLink;
	public SpriteText lblInfo;
	
	public exSprite exsInfoBeli;
	public UIButton buttBeli;
	public SpriteText lblPesan;
	public exSprite exsKeterangan;
	public UIButton buttExit;
	public AudioSource sfx;
	
	/// <summary>
	/// Set by FailedCekTransaction and read on the buttBeli click: true sends a transaction, false
	/// opens the store page.
	/// </summary>
	private bool isSaldoCukup = false;
	private OnBuyFromGooglePlay onBuy;
	private OnOpenFromSaldo onOpen;
	/// <summary>
	/// Callbacks that end a chain destroy this spinner, so each chain creates it before its first
	/// request.
	/// </summary>
	private GameObject load;

	static Dictionary<string, int> bs;
	#endregion
	
	#region Start-Update
	// Use this for initialization
	void Start()
	{		
	}

	// Update is called once per frame
	void Update()
	{
	
	}


	#endregion
	#region Init
	/// <summary>
	/// Must run before any click reaches KlikMe; the exit button is wired here and the purchase
	/// buttons in InitBeli.
	/// </summary>
	public void Init(OnBuyFromGooglePlay onBuyFromGooglePlay, OnOpenFromSaldo onOpenFromSaldo){
		onBuy = onBuyFromGooglePlay;
		onOpen = onOpenFromSaldo;
		buttExit.SetValueChangedDelegate(KlikMe);
		InitBeli();
	}
	#endregion
	#region All button clik method
	private void InitBeli()
	{
		exsBeli.active = true;
		buttGP.SetValueChangedDelegate(KlikMe);
		buttLauncher.SetValueChangedDelegate(KlikMe);
		buttHelp.SetValueChangedDelegate(KlikMe);
	}
	
	private void InitLogin()
	{
		// Key and product both ready means logging in at once; a key with the product still
		// pending means waiting; no key means rereading the key file.
		if(MaxiBuy.Instance.HaveKey && MaxiBuy.Instance.GetProduct)
		{
			MaxiBuy.Instance.IsLoading = true;
			EduNetworkManager.Instance.CekLogin(MaxiBuy.Instance.GetListUser[0].email, MaxiBuy.Instance.GetListUser[0].password, FinishLogin, FailedLogin, NullReturn);
			load = Instantiate(Resources.Load("Launcher/Loading", typeof(GameObject))) as GameObject;
		}
		else if(MaxiBuy.Instance.HaveKey)
		{
			load = Instantiate(Resources.Load("Launcher/Loading", typeof(GameObject))) as GameObject;
			StartCoroutine("WaitGetProductData");
		}
		else
		{
			StartCoroutine("WaitReInit");
		}
	}

	/// <summary>
	/// ReInit either sends a product request and keeps IsLoading true, or clears it at once; the
	/// loop yields one frame per pass.
	/// </summary>
	private IEnumerator WaitReInit()
	{
		
		MaxiBuy.Instance.ReInit();
		load = Instantiate(Resources.Load("Launcher/Loading", typeof(GameObject))) as GameObject;
		while(MaxiBuy.Instance.IsLoading)
		{
			yield return null;
		}

		// Repeats the InitLogin branching, except that with no key it shows the account info panel
		// and wires buttLink.
		if(MaxiBuy.Instance.HaveKey && MaxiBuy.Instance.GetProduct)
		{
			MaxiBuy.Instance.IsLoading = true;
			EduNetworkManager.Instance.CekLogin(MaxiBuy.Instance.GetListUser[0].email, MaxiBuy.Instance.GetListUser[0].password, FinishLogin, FailedLogin, NullReturn);
		}
		else if(MaxiBuy.Instance.HaveKey)
		{
			// The spinner made above stays in place, so WaitGetProductData creates none.
			StartCoroutine("WaitGetProductData");
		}
		else
		{
			Destroy(load.gameObject);
			exsInfoAccount.active = true;
			exsBeli.active = false;
			lblInfo.Text = "Perangkat anda harus terinstall EduGames Center dan telah login di EduGames Center terlebih dahulu.\nSilahkan download dan login ke Edu-Games Centar melalui tombol di bawah ini.";
			buttLink.SetValueChangedDelegate(KlikMe);
		}
	}
	
	private IEnumerator WaitGetProductData()
	{
		while(MaxiBuy.Instance.IsLoading)
		{
			yield return null;
		}
		
		// Set again because the request sent next ends in a callback that clears it.
		MaxiBuy.Instance.IsLoading = true;
		if(MaxiBuy.Instance.GetProduct)
		{
			EduNetworkManager.Instance.CekLogin(MaxiBuy.Instance.GetListUser[0].email, MaxiBuy.Instance.GetListUser[0].password, FinishLogin, FailedLogin, NullReturn);
		}
		else
		{
			// The earlier product request failed, so it is retried with this class's callbacks,
			// whose success path continues to login.
			EduNetworkManager.Instance.GetProductDetail(MaxiBuy.Instance.GetID, FinishGetProduct, FailedLogin, NullReturn);
		}
	}
	#endregion
	#region Callback delegates + methods
	private void KlikMe(IUIObject obj)
	{
		// Ignores every click while a request is pending.
		if(MaxiBuy.Instance.IsLoading)
			return;
		switch(obj.name)
		{
			case "KeluarExit":
				sfx.Play();
				// The first press closes the help panel; a press with help closed waits for the
				// click sound and then removes the launcher.
				if(exsKeterangan.active)
				{
					exsBeli.active = true;
					exsKeterangan.active = false;
				}
				else
				{
					StartCoroutine("WaitForExit");
				}
				break;
			case "buttGP":
				sfx.Play();
				if(onBuy != null)
					onBuy.Invoke();
				break;
			case "buttLauncher":
				sfx.Play();
				InitLogin();
				break;
			case "buttHelp":
				sfx.Play();
				exsKeterangan.active = true;
				exsBeli.active = false;
				break;
			case "buttLink":
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.Maximize.EduGames");
				Destroy(gameObject);
				break;
			case "buttBeli":
				// isSaldoCukup was fixed when the offer was shown; the transaction uses the user
				// ID from the login reply, not from the key file.
				if(isSaldoCukup)
				{
					MaxiBuy.Instance.IsLoading = true;
					EduNetworkManager.Instance.CreateTransaction(MaxiBuy.Instance.GetUserData[0].IDUser, MaxiBuy.Instance.GetID, FinishTransaction, FailedLogin, NullReturn);
					load = Instantiate(Resources.Load("Launcher/Loading", typeof(GameObject))) as GameObject;
				} 
				else 
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.Maximize.EduGames");
					Destroy(gameObject);
				}
				break;

		}
	}

	private IEnumerator WaitForExit()
	{
		// Polls every frame so the click sound finishes before the object is destroyed.
		while(sfx.isPlaying)
		{
			yield return null;
		}
		Destroy(gameObject);
	}
	
	private void FinishGetProduct(string msg)
	{
		int hr = 0;
		msg = EduSecurity.Instance.DecryptJSON(msg);
		MaxiBuy.Instance.GetProductData = JsonFx.Json.JsonReader.Deserialize<ProductDetail[]>(msg);
		// Parsed like MaxiBuy's own callback; unparseable text leaves harga at 0.
		int.TryParse(MaxiBuy.Instance.GetProductData[0].harga, out hr);
		MaxiBuy.Instance.GetHarga = hr;
		MaxiBuy.Instance.GetProduct = true;
		// Goes straight on to login, leaving IsLoading true for the rest of the chain.
		EduNetworkManager.Instance.CekLogin(MaxiBuy.Instance.GetListUser[0].email, MaxiBuy.Instance.GetListUser[0].password, FinishLogin, FailedLogin, NullReturn);
	}
	
	private void FinishLogin(string msg)
	{
		msg = EduSecurity.Instance.DecryptJSON(msg);
		MaxiBuy.Instance.GetUserData = JsonFx.Json.JsonReader.Deserialize<UserDetailLauncher[]>(msg);
		
		int bs;
		// For example "20000" becomes 20000, while unparseable text gives 0.
		int.TryParse(MaxiBuy.Instance.GetUserData[0].Saldo, out bs);
		MaxiBuy.Instance.GetSaldo = bs;

		// Success means the product was already activated; the failure callback is the path to the
		// purchase offer.
		EduNetworkManager.Instance.CekTransaction(MaxiBuy.Instance.GetUserData[0].IDUser, MaxiBuy.Instance.GetID, FinishCekTransaction, FailedCekTransaction, NullReturn);
	}

	private void FinishCekTransaction(string msg)
	{
		ShowMessageBox("Sukses", "Anda sudah pernah mengaktifkan seluruh permainan " + MaxiBuy.Instance.GetNama + ". \n " +MaxiBuy.Instance.GetNama + " sudah berhasil di aktifkan", true);
		Destroy(load.gameObject);
		MaxiBuy.Instance.IsLoading = false;
	}

	private void FailedCekTransaction(string msg)
	{
		exsBeli.active = false;
		exsInfoBeli.active = true;
		// Saldo 20000 with harga 15000 shows "Aktifkan"; saldo 10000 shows "Isi Saldo".
		if(MaxiBuy.Instance.GetSaldo >= MaxiBuy.Instance.GetHarga)
		{
			isSaldoCukup = true;
			lblPesan.Text = "Anda ingin mengaktifkan seluruh permainan " + MaxiBuy.Instance.GetNama + " dengan harga Rp " + MaxiBuy.Instance.GetHarga + ".";
			buttBeli.GetComponentInChildren<SpriteText>().Text = "Aktifkan";
			buttBeli.SetValueChangedDelegate(KlikMe);
		}
		else
		{
			isSaldoCukup = false;
			lblPesan.Text = "Saldo anda tidak cukup untuk mengaktifkan seluruh permainan " + MaxiBuy.Instance.GetNama + " dengan harga Rp " + MaxiBuy.Instance.GetHarga + ".";
			buttBeli.GetComponentInChildren<SpriteText>().Text = "Isi Saldo";
			buttBeli.SetValueChangedDelegate(KlikMe);
		}
		Destroy(load.gameObject);
		MaxiBuy.Instance.IsLoading = false;
	}

	private void FinishTransaction(string msg)
	{
		// Computed locally, so 20000 minus 15000 sends 5000 to UpdateSaldo and shows it in the
		// success box.
		MaxiBuy.Instance.GetSaldo = MaxiBuy.Instance.GetSaldo - MaxiBuy.Instance.GetHarga;
		EduNetworkManager.Instance.UpdateSaldo(MaxiBuy.Instance.GetUserData[0].IDUser, MaxiBuy.Instance.GetSaldo, FinishUpdateSaldo, FailedLogin, NullReturn);
	}

	private void FinishUpdateSaldo(string msg)
	{
		ShowMessageBox("Sukses", "Anda telah berhasil mengaktifkan seluruh permainan " + MaxiBuy.Instance.GetNama + ". \nSisa saldo anda adalah " + MaxiBuy.Instance.GetSaldo.ToString() , true);
		Destroy(load.gameObject);
		MaxiBuy.Instance.IsLoading = false;
	}

	private void FailedLogin(string msg)
	{
		ShowMessageBox("ERROR",msg, false);
		Destroy(load.gameObject);
		MaxiBuy.Instance.IsLoading = false;
	}

	private void NullReturn()
	{
		ShowMessageBox("NULL","Null data", false);
		Destroy(load.gameObject);
		MaxiBuy.Instance.IsLoading = false;
	}

	/// <summary>
	/// Only when open is true does the OK button continue to the product; error and null boxes pass
	/// false.
	/// </summary>
	private void ShowMessageBox(string status, string pesan, bool open)
	{
		GameObject msg = Instantiate(Resources.Load("Launcher/MessageBox")) as GameObject;
		MessageBox box = msg.GetComponentInChildren<MessageBox>();
		box.ShowPesan(status, pesan, false);
		if(open)
		{
			box.tblOk.SetValueChangedDelegate(OpenProductLauncherVersion);
		}
	}

	private void OpenProductLauncherVersion(IUIObject obj)
	{
		sfx.Play();
		if(onOpen != null)
		{
			// Saved so that the next MaxiBuy.Init sets haveBuy when the key entry's user matches.
			PlayerPrefs.SetString("UserID", MaxiBuy.Instance.GetUserData[0].IDUser);
			PlayerPrefs.Save();
			onOpen.Invoke();
		}
	}
	#endregion
}
