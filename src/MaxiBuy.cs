/*
 * Keeps purchase state in static fields shared through a lazily created singleton. Init reads an
 * XML key file from device storage, compares its first entry's device ID with
 * SystemInfo.deviceUniqueIdentifier and its user ID with the "UserID" PlayerPrefs entry, and on a
 * device match requests product detail from EduNetworkManager. The product callbacks decrypt and
 * parse the JSON reply into _productData and harga, then clear isLoading, which callers poll to
 * learn that the request ended. ReInit repeats the key check without resetting the flags, and the
 * classes at the end give the shapes of key entries and product replies.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Text;
using System.IO;

public class MaxiBuy
{
	#region Define
	/// <summary>
	/// Set only in Init; before Init the joined path is an empty string, so ReInit finds no file
	/// and just clears isLoading.
	/// </summary>
	public static string _KeyLocation;
	public static string _KeyName;

	/// <summary>
	/// True while a product request is pending; each product callback clears it and MaxiLauncher
	/// polls it.
	/// </summary>
	protected static bool isLoading;
	protected static string id;
	protected static string nama;
	protected static UserDetailLauncher[] _userData;
	protected static ProductDetail[] _productData;
	protected static List<UserDetailLauncher> _user;
	protected static int saldo;
	protected static int harga;
	protected static bool getProduct;
	protected static bool haveKey;
	protected static bool haveBuy;
	#endregion
	
	#region Instance
	/// <summary>
	/// All state is static, so the getter's instance and any instance passed through Init see the
	/// same values.
	/// </summary>
	protected static MaxiBuy instance = null;
	
	public static MaxiBuy Instance
	{
		get{
			if(instance == null)
				instance = new MaxiBuy();
			return instance;
		}
	}
	#endregion
	#region Public Method
	public void Init(string idProduct, string namaProduk)
	{
		if(instance == null)
		{
			instance = this;
		}
		id = idProduct;
		nama = namaProduk;
		_KeyLocation = "/sdcard/.data/com.Maximize.EduGame/";
		_KeyName = "launcherkey.txt";
		// Reset on every Init; ReInit never resets them, so once set they stay true until the next
		// Init.
		getProduct = false;
		haveKey = false;
		haveBuy = false;
		
		if(File.Exists(_KeyLocation + _KeyName))
		{

			StreamReader _input = File.OpenText(_KeyLocation + _KeyName);
			var _info = _input.ReadToEnd();
			_input.Close();
			// The file holds an XML List<UserDetailLauncher>; only the first entry decides the
			// flags.
			_user = (List<UserDetailLauncher>) DeserializeKey(_info);

			if (_user[0].IDDevice == SystemInfo.deviceUniqueIdentifier){
				haveKey = true;

				// Matches the "UserID" that MaxiLauncher stores after a confirmed activation.
				if(_user[0].IDUser == PlayerPrefs.GetString("UserID")){
					haveBuy = true;
				}

				EduNetworkManager.Instance.GetProductDetail(id, FinishGetProduct, FailedGetProduct, NullProduct);
				isLoading = true;
			}

			
		}
	}
	
	
	public void ReInit()
	{
		// Set up front so a waiting coroutine keeps waiting; each path that sends no request
		// clears it below.
		isLoading = true;
		if(File.Exists(_KeyLocation + _KeyName))
		{
			
			StreamReader _input = File.OpenText(_KeyLocation + _KeyName);
			var _info = _input.ReadToEnd();
			_input.Close();
			_user = (List<UserDetailLauncher>) DeserializeKey(_info);
			
			if (_user[0].IDDevice == SystemInfo.deviceUniqueIdentifier){
				haveKey = true;
				
				if(_user[0].IDUser == PlayerPrefs.GetString("UserID")){
					haveBuy = true;
				}
				
				EduNetworkManager.Instance.GetProductDetail(id, FinishGetProduct, FailedGetProduct, NullProduct);
				isLoading = true;
				// Returning keeps isLoading true until a product callback clears it.
				return;
			}
			
			
		}
		isLoading = false;
	}

	private void FinishGetProduct(string msg)
	{
		msg = EduSecurity.Instance.DecryptJSON(msg);

		_productData = JsonFx.Json.JsonReader.Deserialize<ProductDetail[]>(msg);
		
		// Only the first product counts; TryParse gives 15000 for "15000" and 0 for text such as
		// "15.000".
		int.TryParse(_productData[0].harga, out harga);
		Debug.Log("GetProduct " + harga);
		// Only success sets getProduct; the failure callbacks just clear isLoading, which lets
		// MaxiLauncher retry.
		getProduct = true;
		isLoading = false;
	}
	
	private void FailedGetProduct(string msg)
	{
		Debug.Log(msg);
		isLoading = false;
	}

	private void NullProduct()
	{
		Debug.Log("NULL");
		isLoading = false;
	}
	#endregion
	#region Properties
	public bool IsLoading
	{
		get { return isLoading; }
		set { isLoading = value; }
	}
	public bool HaveKey
	{
		get { return haveKey; }
	}
	public bool HaveBuy
	{
		get { return haveBuy; }
	}
	public bool GetProduct
	{
		get { return getProduct; }
		set { getProduct = value; }
	}
	public int GetSaldo
	{
		get { return saldo; }
		set { saldo = value; }
	}
	public int GetHarga
	{
		get { return harga; }
		set { harga = value; }
	}
	public string GetID
	{
		get { return id; }
	}
	public string GetNama
	{
		get { return nama; }
	}
	public UserDetailLauncher[] GetUserData
	{
		get { return _userData; }
		set { _userData = value; }
	}
	public List<UserDetailLauncher> GetListUser
	{
		get { return _user; }
		set { _user = value; }
	}
	public ProductDetail[] GetProductData
	{
		get { return _productData; }
		set { _productData = value; }
	}
	#endregion
	/// <summary>
	/// Turns the XML text into UTF-8 bytes for the MemoryStream that XmlSerializer reads.
	/// </summary>
	static byte[] StringToUTF8ByteArray(String pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		Byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray;
	}
	
	// Here we deserialize it back into its original form
	static object DeserializeKey(String pXmlizedString)
	{
		// The root must be a list of UserDetailLauncher; malformed text makes Deserialize throw
		// InvalidOperationException.
		XmlSerializer xs = new XmlSerializer(typeof(List<UserDetailLauncher>));
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		return xs.Deserialize(memoryStream);
	}
}


#region Launcher Data Class
[Serializable]
public class UserDetailLauncher: ISerializable
{
	public string IDUser;
	public string nama;
	public string email;
	public string password;
	public string avatar;
	public string NomorHP;
	public string IDDevice;
	/// <summary>
	/// Kept as text and parsed to an int by MaxiLauncher after login.
	/// </summary>
	public string Saldo;

	#region ISerializable implementation

	/// <summary>
	/// Writes the eight fields under their own names; XmlSerializer ignores ISerializable and reads
	/// the public fields directly.
	/// </summary>
	public void GetObjectData (SerializationInfo info, StreamingContext context)
	{
		info.AddValue("IDUser", IDUser);
		info.AddValue("nama", nama);
		info.AddValue("email", email);
		info.AddValue("password", password);
		info.AddValue("avatar", avatar);
		info.AddValue("NomorHP", NomorHP);
		info.AddValue("IDDevice", IDDevice);
		info.AddValue("Saldo", Saldo);
	}
	#endregion
}

/// <summary>
/// Every field is text; callers read only the first element and parse harga to an int.
/// </summary>
public class ProductDetail
{
	public string idProduct;
	public string keterangan;
	public string materi;
	public string umur;
	public string level;
	public string harga;
	public string linkandroid;
	public string linkios;
	public string linkpc;
	public string linkwindowsphone;
	public string linkVideo;
}
#endregion
