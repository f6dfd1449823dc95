/*
 * Derives AES-128 keys from MD5 hashes and uses them to encrypt and decrypt strings, JSON text and
 * byte payloads. PublicKey hashes the device's unique identifier and PrivateKey hashes a fixed
 * string. Each keeps the first 16 hex characters, which as UTF-8 give the 16 bytes a 128-bit key
 * or IV needs. Local text is keyed by PublicKey, so it decrypts only on the same device. Decrypt
 * hashes both keys together, and DecryptJSON uses PrivateKey alone.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;

public class EduSecurity : MonoBehaviour {

	public delegate void FinishLoadDecryptBundle(AssetBundle Bundle);

	protected static EduSecurity _instance = null;

	public static EduSecurity Instance
	{
		get{
			if(_instance == null)
			{
				_instance = new GameObject("EduSecurity").AddComponent<EduSecurity>();
			}
			return _instance;
		}
		
	}
	protected string _privateKey = "PRIVATE_KEY_PLACEHOLDER";
	protected string deviceMacAddr = string.Empty;
	/// <summary>
	/// These are the first 16 lowercase hex characters of the MD5 of
	/// SystemInfo.deviceUniqueIdentifier. They change whenever that identifier changes.
	/// </summary>
	public string PublicKey{
		get{
			return this.GenerateHash(UserDeviceID).Substring(0,16);
		}
	}

	public string PrivateKey{
		get{
			
			return this.GenerateHash(_privateKey).Substring(0,16);
		}
	}

	void Awake(){
	}
	
	public string Encrypt(string plainStr)
	{
		// Padding is left at the RijndaelManaged default, PKCS7, which matches DecryptLocalText's
		// settings.
		RijndaelManaged rDel = new RijndaelManaged();
		rDel.KeySize = 128;
		rDel.BlockSize = 128;
		rDel.Mode = CipherMode.CBC;
		rDel.IV = System.Text.ASCIIEncoding.UTF8.GetBytes(PrivateKey);
		rDel.Key  = System.Text.ASCIIEncoding.UTF8.GetBytes(PublicKey);
		byte[] PlainText = System.Text.ASCIIEncoding.UTF8.GetBytes(plainStr);
		ICryptoTransform transform = rDel.CreateEncryptor();
		
		byte[] CipherBytes = transform.TransformFinalBlock(PlainText,0,PlainText.Length);
		
		return Convert.ToBase64String(CipherBytes).TrimEnd(new char[] {});		
	}
	
	public string EncryptLocalText(string plain){
		if( plain.Length <= 0 )
			return string.Empty;
		
		return this.Encrypt( plain );
	}
	
	public string DecryptLocalText(string cipher){
		if( cipher.Length <= 0 )
			return string.Empty;
				
		byte[] EncryptedBytes = Convert.FromBase64String(cipher);
		
		RijndaelManaged rDel = new RijndaelManaged();
		rDel.KeySize = 128;
		rDel.BlockSize = 128;
		rDel.Mode = CipherMode.CBC;
		rDel.IV = System.Text.ASCIIEncoding.UTF8.GetBytes(PrivateKey);
		rDel.Key  = System.Text.ASCIIEncoding.UTF8.GetBytes(PublicKey);		
		ICryptoTransform transform = rDel.CreateDecryptor();
		
		// TrimEnd(new char[1]) removes trailing NUL characters only.
		return System.Text.ASCIIEncoding.UTF8.GetString(transform.TransformFinalBlock(EncryptedBytes,0,EncryptedBytes.Length)).TrimEnd(new char[1]);
	}

	
	public string Decrypt(string encryptedText)
	{
		// The key is the first 16 hex characters of MD5(PrivateKey + PublicKey), so it depends on
		// the device, while the IV is still PrivateKey.
		string encTempKey = this.GenerateHash(PrivateKey+PublicKey).Substring(0,16); 
		return System.Text.ASCIIEncoding.UTF8.GetString(Decrypt(Convert.FromBase64String(encryptedText), encTempKey)).TrimEnd(new char[1]);
	}

	public byte[] Decrypt(byte[] encryptedText)
	{
		string encTempKey = this.GenerateHash(PrivateKey+PublicKey).Substring(0,16); 		
		return Decrypt(encryptedText, encTempKey);
	}	
	
	protected byte[] Decrypt(byte[] encryptedBytes, string key)
	{
		string saveString = "EOFEDT";
		byte[] repBytes = System.Text.ASCIIEncoding.UTF8.GetBytes(saveString);				
		Array.Reverse(repBytes);		
		// Only the last 100 + 6 = 106 bytes are searched. Plaintext shorter than that makes
		// startCount negative, and Array.Copy throws.
		int repCount = 100+repBytes.Length;

		RijndaelManaged rDel = new RijndaelManaged();		
		rDel.KeySize = 128;
		rDel.BlockSize = 128;
		rDel.Mode = CipherMode.CBC;
		rDel.Padding = PaddingMode.PKCS7;
		rDel.IV = System.Text.ASCIIEncoding.UTF8.GetBytes(PrivateKey);
		rDel.Key  = System.Text.ASCIIEncoding.UTF8.GetBytes(key);
		ICryptoTransform transform = rDel.CreateDecryptor();		
		byte[] tempBytes = transform.TransformFinalBlock(encryptedBytes,0,encryptedBytes.Length);		
		byte[] returnBytes = new byte[0];
		int startCount = tempBytes.Length-repCount;
		byte[] rhead = new byte[repCount];
		Array.Copy(tempBytes,startCount,rhead,0,repCount);
		// rhead is the tail in reverse order. Scanning it from index 0 walks backwards from the
		// plaintext's end, which is why the marker bytes were reversed too.
		Array.Reverse(rhead);		
		bool tes = false;
		int blank = 0;		
		int repByte = 0;

		for(int x=0;x<rhead.Length;x++)
		{
			// Zero bytes are skipped without resetting the match, so NULs between marker bytes are
			// tolerated. Any other mismatch restarts the match at the reversed marker's first
			// byte.
			if(rhead[x] != 0)
			{
				if(rhead[x]==repBytes[repByte])
				{
					repByte ++;
					if(repByte == repBytes.Length)
					{
						tes = true;
						// blank maps x back to the tail offset of the marker's first byte. For
						// example, a 300-byte plaintext with the marker at 250..255 gives
						// startCount 194. The marker's first byte lies at rhead 49, so blank is
						// 105-49 = 56, endCount is 250, and bytes 0..249 are returned.
						blank = (rhead.Length-1) - x;
						break;
					}
				}else
				{
					tes = false;
					repByte = 0;
				}
			}
		}

		if(tes)
		{
			
			repBytes = null;
			int endCount = blank + startCount;
			returnBytes= null;
			returnBytes = new byte[endCount];			
			Array.Copy(tempBytes,returnBytes,endCount );
			tempBytes = null;
		}
		
		// If no marker is found, this is still the empty array created above.
		return returnBytes;		
	}
	
	public string DecryptJSON(string encryptedText)
	{
		RijndaelManaged rDel = new RijndaelManaged();		
		rDel.KeySize = 128;
		rDel.BlockSize = 128;
		rDel.Mode = CipherMode.CBC;
		rDel.Padding = PaddingMode.PKCS7;
		rDel.IV = System.Text.ASCIIEncoding.UTF8.GetBytes(PrivateKey);
		// Key and IV are both PrivateKey, so this decryption does not depend on the device.
		rDel.Key  = System.Text.ASCIIEncoding.UTF8.GetBytes(PrivateKey);
		ICryptoTransform transform = rDel.CreateDecryptor();		
		byte[] CipherBytes = System.Convert.FromBase64CharArray(encryptedText.ToCharArray(),0,encryptedText.Length);
		
		return System.Text.ASCIIEncoding.UTF8.GetString(transform.TransformFinalBlock(CipherBytes,0,CipherBytes.Length)).TrimEnd(new char[1]);
	}
	
	public string GenerateHash(string msg){
		System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();		
		byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(msg));		
		StringBuilder builder = new StringBuilder();
		for(int i=0;i<hash.Length;i++)
		{
			// "x2" gives two lowercase hex digits per byte, 32 characters for MD5's 16 bytes.
			builder.Append(hash[i].ToString("x2"));
		}
		
		return builder.ToString();
	}
	
	public string GenerateHash(byte[] msg){
		System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();		
		byte[] hash = md5.ComputeHash(msg);		
		StringBuilder builder = new StringBuilder();
		for(int i=0;i<hash.Length;i++)
		{
			builder.Append(hash[i].ToString("x2"));
		}
		
		return builder.ToString();
	}	
	
	public string UserInformation{
		get{
			string strTemp = this.UserDeviceID;								
			return strTemp;
		}
	}
	
	public string UserDeviceID{
		get{
			return SystemInfo.deviceUniqueIdentifier;			
		}
	}

	public string UserDeviceOS{
		get{
			return Application.platform.ToString();						
		}
	}
	
}
