// Stand-in for the Android native plug-in's billing (Singletone<T>, AndroidInAppPurchaseManager,
// AndroidInventory): Google Play billing that answers unpaid. The store connects with nothing owned
// and a purchase never completes. Only the tests may make a product paid, through OwnedProducts.
using System;
using System.Collections.Generic;

public class Singletone<T> where T : class, new()
{
	static T _instance;

	public static T instance
	{
		get
		{
			if (_instance == null)
				_instance = new T();
			return _instance;
		}
	}
}

public class AndroidInAppPurchaseManager : Singletone<AndroidInAppPurchaseManager>
{
	// Test hook: the products Google Play reports as paid for. No game code, setting or variable fills it.
	public static readonly HashSet<string> OwnedProducts = new HashSet<string>();

	public event Action<bool> OnStoreConnected;
	public event Action<string, bool> OnPurchaseFinished;

	AndroidInventory _inventory;

	public AndroidInventory inventory
	{
		get { return _inventory; }
	}

	public void loadStore()
	{
		_inventory = new AndroidInventory();
		if (OnStoreConnected != null)
			OnStoreConnected(true);
	}

	// Completes only for a product that the tests made paid.
	public void purchase(string sku)
	{
		bool paid = OwnedProducts.Contains(sku);
		if (OnPurchaseFinished != null)
			OnPurchaseFinished(sku, paid);
	}
}

public class AndroidInventory
{
	public bool IsProductPurchased(string SKU)
	{
		return AndroidInAppPurchaseManager.OwnedProducts.Contains(SKU);
	}
}
