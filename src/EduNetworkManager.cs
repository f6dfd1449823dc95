/*
 * Turns each server operation into a POST to one of five scripts under MyHostEduGamesAddr and
 * hands it to EduNetworkMod's request queue. Every method builds an EduWWW from the base address
 * plus a script name. The form comes from AddForm, built from "KEY->value" strings. Its M field
 * picks the operation inside that script, so the same M number means different things in different
 * scripts. Nothing is sent at call time: the request waits in EduNetworkMod's FIFO and, when run,
 * ends in at most one of the three callbacks passed in.
 */
using UnityEngine;

public class EduNetworkManager : MonoBehaviour {

	static protected EduNetworkManager instance;
	
	static public EduNetworkManager Instance{
		get {
			// Creates the manager lazily on first access. Unlike EduNetworkMod it is not marked
			// DontDestroyOnLoad, so a scene change destroys it and the next access builds a fresh
			// one.
			if(instance==null){
				instance = new GameObject("Edu Network Manager").AddComponent<EduNetworkManager>();
			}
			return instance;
		}
	}

	/// <summary>
	/// Script names are appended directly to MyHostEduGamesAddr, which already ends in a slash.
	/// Being public fields, they can be overridden per component in the Inspector.
	/// </summary>
	public string PHPProduct = "Product.php";
	public string PHPGetImage = "GetImage.php";
	public string PHPForum = "ForumClass.php";
	public string PHPCustomer = "Customer.php";
	public string PHPVoucher = "Voucher.php";

	/// <summary>
	/// Product script with M=1 and no other field. It is queued with the loading flag, so it adds
	/// an entry to EduNetworkMod's pending-loading list.
	/// </summary>
	public void GetProductList(EduNetworkMod.OnSuccessRequest FinishGetProductList,EduNetworkMod.OnFailedRequest FailedGetProductList,EduNetworkMod.OnNullValueReturn NullValueGetProductList)
	{
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPProduct,EduNetworkMod.Instance.AddForm("M->1"));
		EduNetworkMod.Instance.Request( pUrl, FinishGetProductList, FailedGetProductList, NullValueGetProductList );		
	}
	
	/// <summary>
	/// M=2 with the product id as IDP. It goes through RequestNoLoading, so it keeps its place in
	/// the same FIFO but adds no loading-list entry. A null idproduk concatenates to "IDP-&gt;" and
	/// is sent as an empty value.
	/// </summary>
	public void GetProductData(string idproduk,EduNetworkMod.OnSuccessRequest FinishGetProductData,EduNetworkMod.OnFailedRequest FailedGetProductData,EduNetworkMod.OnNullValueReturn NullValueGetProductList)
	{		
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPProduct,EduNetworkMod.Instance.AddForm("M->2","IDP->"+idproduk));
		EduNetworkMod.Instance.RequestNoLoading( pUrl, FinishGetProductData, FailedGetProductData, NullValueGetProductList );		
	}
	
	/// <summary>
	/// Same form shape as GetProductData but with M=3, and it also skips the loading list.
	/// </summary>
	public void GetProductDetail(string idproduk,EduNetworkMod.OnSuccessRequest FinishGetProductDetail,EduNetworkMod.OnFailedRequest FailedGetProductDetail,EduNetworkMod.OnNullValueReturn NullValueGetProductDetail)
	{		
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPProduct,EduNetworkMod.Instance.AddForm("M->3","IDP->"+idproduk));
		EduNetworkMod.Instance.RequestNoLoading( pUrl, FinishGetProductDetail, FailedGetProductDetail, NullValueGetProductDetail );		
	}
	
	public void GetProducTopSaletList(EduNetworkMod.OnSuccessRequest FinishGetProductTopSaleList,EduNetworkMod.OnFailedRequest FailedGetProductTopSaleList,EduNetworkMod.OnNullValueReturn NullValueGetProductTopSaleList)
	{
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPProduct,EduNetworkMod.Instance.AddForm("M->4"));
		// Logs only the script URL. Form fields are not part of it, so the M value never appears
		// in this log.
		print(pUrl.URL);
		EduNetworkMod.Instance.Request( pUrl, FinishGetProductTopSaleList, FailedGetProductTopSaleList, NullValueGetProductTopSaleList );		
	}
	
	public void GetLatestNews(EduNetworkMod.OnSuccessRequest FinishGetLatestNews,EduNetworkMod.OnFailedRequest FailedGetLatestNews,EduNetworkMod.OnNullValueReturn NullValueGetLatestNews)
	{
		// Forum script with M=1; nothing is sent beyond the operation number.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->1"));
		EduNetworkMod.Instance.Request( pUrl, FinishGetLatestNews, FailedGetLatestNews, NullValueGetLatestNews );		
	}


	/// <summary>
	/// The callback parameter names match GetLatestNews, but the server receives M=2 instead of
	/// M=1.
	/// </summary>
	public void Get16News(EduNetworkMod.OnSuccessRequest FinishGetLatestNews,EduNetworkMod.OnFailedRequest FailedGetLatestNews,EduNetworkMod.OnNullValueReturn NullValueGetLatestNews)
	{
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->2"));
		EduNetworkMod.Instance.Request( pUrl, FinishGetLatestNews, FailedGetLatestNews, NullValueGetLatestNews );		
	}
	
	public void DaftarForum(string id,string nama, string email,string password, EduNetworkMod.OnSuccessRequest FinishDaftarForum,EduNetworkMod.OnFailedRequest FailedDaftarForum, EduNetworkMod.OnNullValueReturn NullValueDaftarForum)
	{
		// AddForm URI-escapes the P value but not ID, N or E. A password like "a b" therefore
		// travels as "a%20b", while the name and email go as given.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->3","ID->"+id,"N->"+nama,"E->"+email,"P->"+password));
		print(pUrl.URL);
		EduNetworkMod.Instance.Request( pUrl, FinishDaftarForum, FailedDaftarForum, NullValueDaftarForum );		
	}
		
	public void LoginForum(string id, string password, EduNetworkMod.OnSuccessRequest FinishLoginForum,EduNetworkMod.OnFailedRequest FailedLoginForum, EduNetworkMod.OnNullValueReturn NullValueLoginForum)
	{
		// Reuses key P, so the password is escaped the same way as in DaftarForum.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->4","ID->"+id,"P->"+password));
		EduNetworkMod.Instance.Request( pUrl, FinishLoginForum, FailedLoginForum, NullValueLoginForum );		
	}
	
	public void PostForum(string id,string berita, string image, EduNetworkMod.OnSuccessRequest FinishPostForum,EduNetworkMod.OnFailedRequest FailedPostForum, EduNetworkMod.OnNullValueReturn NullValuePostForum)
	{
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->5","ID->"+id,"B->"+berita,"I->"+image));
		EduNetworkMod.Instance.Request( pUrl, FinishPostForum, FailedPostForum, NullValuePostForum );		
	}

	public void GetRefreshNews(string urut,EduNetworkMod.OnSuccessRequest FinishGetRefreshNews,EduNetworkMod.OnFailedRequest FailedGetRefreshNews,EduNetworkMod.OnNullValueReturn NullValueGetRefreshNews)
	{
		// M=6 with U taken verbatim from urut; the string is not parsed or checked here.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->6","U->"+urut));
		EduNetworkMod.Instance.Request( pUrl, FinishGetRefreshNews, FailedGetRefreshNews, NullValueGetRefreshNews );		
	}
	
	public void UpdateAvatar(string id,string avatar, EduNetworkMod.OnSuccessRequest FinishUpdateAvatar,EduNetworkMod.OnFailedRequest FailedUpdateAvatar, EduNetworkMod.OnNullValueReturn NullValueUpdateAvatar)
	{
		// M=7 pairs ID with A, and the avatar value is whatever string the caller built.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->7","ID->"+id,"A->"+avatar));
		EduNetworkMod.Instance.Request( pUrl, FinishUpdateAvatar, FailedUpdateAvatar, NullValueUpdateAvatar );		
	}
	
	public void GetAvatar(string id, EduNetworkMod.OnSuccessRequest FinishGetAvatar,EduNetworkMod.OnFailedRequest FailedGetAvatar, EduNetworkMod.OnNullValueReturn NullValueGetAvatar)
	{
		// M=8 needs only ID. A non-empty reply without an error word reaches FinishGetAvatar
		// already URI-decoded.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->8","ID->"+id));
		EduNetworkMod.Instance.Request( pUrl, FinishGetAvatar, FailedGetAvatar, NullValueGetAvatar );		
	}
	
	public void Get16NewsBerdasarkanID(string id, EduNetworkMod.OnSuccessRequest FinishGet16NewsBerdasarkanID,EduNetworkMod.OnFailedRequest FailedGet16NewsBerdasarkanID, EduNetworkMod.OnNullValueReturn NullValueGet16NewsBerdasarkanID)
	{
		// Same forum script and form as Get16News, plus an ID field and M=9.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPForum,EduNetworkMod.Instance.AddForm("M->9","ID->"+id));
		EduNetworkMod.Instance.Request( pUrl, FinishGet16NewsBerdasarkanID, FailedGet16NewsBerdasarkanID, NullValueGet16NewsBerdasarkanID );		
	}

	// Customer
	public void GetCustomerData(string IDU, EduNetworkMod.OnSuccessRequest FinishGetCustomerData,EduNetworkMod.OnFailedRequest FailedGetCustomerData, EduNetworkMod.OnNullValueReturn NullValueGetCustomerData)
	{
		// The customer script's keys are upper-case (IDU, IDD, EMAIL, PASS and so on), and AddForm
		// escapes none of them.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPCustomer,EduNetworkMod.Instance.AddForm("M->1","IDU->"+IDU));
		EduNetworkMod.Instance.Request( pUrl, FinishGetCustomerData, FailedGetCustomerData, NullValueGetCustomerData );		
	}

	public void RegisterCustomer(string EMAIL, string PASS, string NAMA, string HP, string IDD, EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed, EduNetworkMod.OnNullValueReturn NullValue)
	{
		// Sends six fields with M=2. An empty argument such as HP still produces its field, with
		// an empty value.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPCustomer,EduNetworkMod.Instance.AddForm("M->2","EMAIL->"+EMAIL,"PASS->"+PASS,"NAMA->"+NAMA,"HP->"+HP,"IDD->"+IDD));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}

	public void CekLogin(string EMAIL, string PASS,EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed,EduNetworkMod.OnNullValueReturn NullValue)
	{
		// Same EMAIL and PASS keys as RegisterCustomer but with M=3. Whether the login succeeded
		// shows in which callback EduNetworkMod picks from the reply text.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPCustomer,EduNetworkMod.Instance.AddForm("M->3","EMAIL->"+EMAIL,"PASS->"+PASS));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}

	public void CekIdDevice(string IDU, string IDD,EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed,EduNetworkMod.OnNullValueReturn NullValue)
	{
		// M=4 sends the user id and the device id together in one request.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPCustomer,EduNetworkMod.Instance.AddForm("M->4","IDU->"+IDU,"IDD->"+IDD));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}

	public void UpdateSaldo(string IDU, int SALDO,EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed,EduNetworkMod.OnNullValueReturn NullValue)
	{
		// The int is formatted by string concatenation, so 250 becomes the field text "250" and a
		// negative value keeps its minus sign.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPCustomer,EduNetworkMod.Instance.AddForm("M->5","IDU->"+IDU,"SALDO->"+SALDO));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}

	public void CekTransaction(string IDU, string IDP,EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed,EduNetworkMod.OnNullValueReturn NullValue)
	{
		// CekTransaction (M=6) and CreateTransaction (M=7) send identical fields, so only M
		// distinguishes checking from creating.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPCustomer,EduNetworkMod.Instance.AddForm("M->6","IDU->"+IDU,"IDP->"+IDP));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}
	
	public void CreateTransaction(string IDU, string IDP,EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed,EduNetworkMod.OnNullValueReturn NullValue)
	{
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPCustomer,EduNetworkMod.Instance.AddForm("M->7","IDU->"+IDU,"IDP->"+IDP));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}

	public void LogoutUser(string IDU,EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed,EduNetworkMod.OnNullValueReturn NullValue)
	{
		// M=8 with IDU as the only parameter.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPCustomer,EduNetworkMod.Instance.AddForm("M->8","IDU->"+IDU));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}

	// Voucher
	public void GetVoucherData(string IDV, EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed, EduNetworkMod.OnNullValueReturn NullValue)
	{
		// Voucher script with M=1, looking up by IDV alone.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPVoucher,EduNetworkMod.Instance.AddForm("M->1","IDV->"+IDV));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}

	public void UseVoucher(string IDV, string IDU, string IDD, EduNetworkMod.OnSuccessRequest Finish,EduNetworkMod.OnFailedRequest Failed, EduNetworkMod.OnNullValueReturn NullValue)
	{
		// M=2 sends the voucher, user and device ids in that field order.
		EduWWW pUrl = new EduWWW(EduNetworkMod.Instance.MyHostEduGamesAddr + PHPVoucher,EduNetworkMod.Instance.AddForm("M->2","IDV->"+IDV,"IDU->"+IDU,"IDD->"+IDD));
		EduNetworkMod.Instance.Request( pUrl, Finish, Failed, NullValue );
	}

}
