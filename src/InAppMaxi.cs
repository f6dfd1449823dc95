/*
 * Wraps Google Play billing for the one premium product, "batita_full_premium": connects the store,
 * checks whether the product is already owned and buys it. An owned or bought product unlocks the
 * premium games the same way InAppMenu's restore does. Until the store is connected nothing is
 * checked and nothing is bought.
 */
using UnityEngine;

public class InAppMaxi
{
	private const string PremiumProduct = "batita_full_premium";

	protected static InAppMaxi instance = null;
	protected static bool inited = false;

	public static InAppMaxi Instance
	{
		get{
			if(instance == null)
				instance = new InAppMaxi();
			return instance;
		}
	}

	// True setelah billing tersambung dan inventory sudah dimuat.
	public static bool isInited
	{
		get { return inited; }
	}

	public InAppMaxi()
	{
		// Mendengarkan hasil koneksi dan pembelian dari billing Google Play.
		Singletone<AndroidInAppPurchaseManager>.instance.OnStoreConnected += StoreConnected;
		Singletone<AndroidInAppPurchaseManager>.instance.OnPurchaseFinished += PurchaseFinished;
	}

	public void init()
	{
		// Cukup sekali tersambung.
		if(inited)
			return;
		Singletone<AndroidInAppPurchaseManager>.instance.loadStore();
	}

	public void cekAlreadyBuy()
	{
		// Billing belum siap: belum ada yang bisa dicek.
		if(!inited)
			return;
		if(Singletone<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(PremiumProduct))
			UnlockPremium();
	}

	public void BuyPremiumProduct()
	{
		if(!inited)
		{
			Debug.Log("Billing not ready, " + PremiumProduct + " not bought");
			return;
		}
		Singletone<AndroidInAppPurchaseManager>.instance.purchase(PremiumProduct);
	}

	private void StoreConnected(bool success)
	{
		inited = success;
	}

	private void PurchaseFinished(string sku, bool success)
	{
		if(sku != PremiumProduct)
			return;
		if(success)
			UnlockPremium();
		else
			Debug.Log("Purchase " + sku + " not completed");
	}

	// Sama seperti restore di InAppMenu: 1 = dibeli lewat Google Play.
	private void UnlockPremium()
	{
		PlayerPrefs.SetInt("UnlockPremium", 1);
		MaxiAds.SetVisible(false);
		GlobalDefines.Instance.lockAds = true;
		PlayerPrefs.Save();
	}
}
