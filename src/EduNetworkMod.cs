/*
 * Runs HTTP POST requests one at a time through a FIFO of coroutine enumerators. Request and
 * RequestNoLoading only enqueue. Update starts the next coroutine once no WWW is in flight, no
 * task is current and Time.timeScale is nonzero. The coroutine polls its WWW each frame and sorts
 * the reply into failure, empty or success, calling the matching delegate. A finally block then
 * disposes the WWW and clears CurrentTask so the queue can advance.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class EduNetworkMod : MonoBehaviour{
	protected static EduNetworkMod _instance;

	public string MyHostAddr{ get{ return _myHostAddr;} }
	public string MyHostAddrHttp{ get{ return "https://" + _myHostAddr;} }
	public string MyHostEduGamesAddr{ get{ return MyHostAddrHttp + _myHostEduGamesDir + "/";} }
	
	protected string _myHostAddr = "www.launcher-host.example";
	protected string _myHostEduGamesDir = "/EduGames_Launcher";
	
	public bool isValidUser{
		get{
			return _isValidUser;
		}
		set{
			_isValidUser = value;
		}
	}
	protected bool _isValidUser;

	static private WWW _WelrenoWWW;
	private Queue<IEnumerator> AutoQTask = new Queue<IEnumerator>();
	/// <summary>
	/// Holds one true per queued or running request that was made with the loading flag. Entries
	/// leave from the front as those requests finish.
	/// </summary>
	private List<bool> ArrQNeedLoadingTask = new List<bool>();
	private IEnumerator CurrentTask;
	protected bool isRequestCancelled = false;

	static public EduNetworkMod Instance{
		get {
			if(_instance==null){
				_instance = new GameObject("Network Mod").AddComponent<EduNetworkMod>();
				DontDestroyOnLoad(_instance.gameObject);
			}
			return _instance;
		}
	}
	
	public WWWForm AddForm(params object[] obj)
	{
		WWWForm PostForm = new WWWForm ();
		foreach (object s in obj) {
			// A split limit of 2 cuts at the first "->" only, so "B->x->y" gives key B and value
			// "x->y". An argument without "->" leaves a single element, and SplitData[1] throws.
			string[] SplitData = s.ToString().Split (new string[]{"->"}, 2, StringSplitOptions.None);
			if(SplitData[0] == "CT" || SplitData[0] == "P")
			{
				PostForm.AddField (SplitData[0],URI_Encode(SplitData[1]));				
			}else{
				PostForm.AddField (SplitData[0],SplitData[1]);				
			}
		}
		return PostForm;
	}
	
	public WWW WelrenoWWW{
		get {
			return _WelrenoWWW;
		}
		set {
			if (_WelrenoWWW != null) {
				_WelrenoWWW = null;
			}
			
			_WelrenoWWW = value;
		}
	}
	
	public void Request(EduWWW wwwUrl, OnSuccessRequest FinishDelegate, OnFailedRequest FailedDelegate){		
		Request(true, wwwUrl, FinishDelegate, FailedDelegate, null);
	}
	
	public void Request(EduWWW wwwUrl, OnSuccessRequest FinishDelegate, OnFailedRequest FailedDelegate, OnNullValueReturn NullValueDelegate){
		Request(true, wwwUrl, FinishDelegate, FailedDelegate, NullValueDelegate);
	}
	
	public void RequestNoLoading(EduWWW wwwUrl, OnSuccessRequest FinishDelegate, OnFailedRequest FailedDelegate){		
		Request(false, wwwUrl, FinishDelegate, FailedDelegate, null);
	}
	
	public void RequestNoLoading(EduWWW wwwUrl, OnSuccessRequest FinishDelegate, OnFailedRequest FailedDelegate, OnNullValueReturn NullValueDelegate){
		Request(false, wwwUrl, FinishDelegate, FailedDelegate, NullValueDelegate);
	}
	
	/// <summary>
	/// The enumerator is created here, but its body, including the WWW construction, does not run
	/// until Update starts it.
	/// </summary>
	protected void Request(bool isNeedLoading, EduWWW wwwUrl, OnSuccessRequest FinishDelegate, OnFailedRequest FailedDelegate, OnNullValueReturn NullValueDelegate){
		if(isNeedLoading){
			ArrQNeedLoadingTask.Add(true);
		}
		AutoQTask.Enqueue(IRequest(isNeedLoading, wwwUrl, FinishDelegate, FailedDelegate, NullValueDelegate));
	}

	bool isBolehRequest(){
		// At timeScale 0 no new request starts, but a request that is already running keeps
		// polling.
		if(Time.timeScale==0)
		{
			return false;
		}else
		{
			return true;
		}
	}
	void Update(){
		if(isBolehRequest())
		{
			if(AutoQTask.Count>0 && WelrenoWWW == null && CurrentTask == null)
			{
				CurrentTask = AutoQTask.Dequeue();
				// Clears any flag left by a CancelRequest made while nothing was running, so that
				// stale flag cannot drop this new request.
				isRequestCancelled = false;
				StartCoroutine(CurrentTask);
			}
		}
	}

	private IEnumerator IRequest(bool isNeedLoading, EduWWW wwwRequest, OnSuccessRequest FinishD, OnFailedRequest FailedD, OnNullValueReturn NullValueD){
		WelrenoWWW = new WWW(wwwRequest.URL,wwwRequest.FormData);
		
		while(!WelrenoWWW.isDone){
			yield return null;
		}
		
		// CancelRequest was called during this request, so the reply is discarded and no delegate
		// is called.
		if(isRequestCancelled){
			isRequestCancelled = false;
			
			WelrenoWWW.Dispose();
			WelrenoWWW = null;
			CurrentTask = null;
			yield break;
		}
		
		// Any transport error reaches FailedD as the fixed text "Network Request Time Out". The
		// real error is only printed, and only for loading requests.
		if(WelrenoWWW.error != null){//Request Hang
			if(isNeedLoading){
				print(WelrenoWWW.error.ToString());
			}
			// The finally block runs cleanup even if FailedD throws. Without it, CurrentTask would
			// stay set and Update would never start another request.
			try{
			if(FailedD != null){ FailedD.Invoke("Network Request Time Out"); }
			}finally{
			
			if(isNeedLoading && ArrQNeedLoadingTask.Count > 0)
			{
				ArrQNeedLoadingTask.RemoveAt(0);
				ArrQNeedLoadingTask.TrimExcess();
			}
			if(ArrQNeedLoadingTask.Count<=0)
			{
				ArrQNeedLoadingTask.Clear();
			}
			
			WelrenoWWW.Dispose();
			WelrenoWWW = null;
			CurrentTask = null;
			}
			yield break;
		}

		try{
		// The check is case-sensitive. Any reply containing "Error" or "ERROR" counts as a
		// failure, even inside normal data, while "error" alone counts as success.
		if(	WelrenoWWW.text.Contains("Error") || WelrenoWWW.text.Contains("ERROR")){//Some Error Occured
			if(FailedD != null){ FailedD.Invoke(URI_Decode(WelrenoWWW.text)); }
		}else if(WelrenoWWW.text.Trim() == string.Empty){
			if(NullValueD != null){ NullValueD.Invoke(); }
		}else{		
			if(FinishD != null){ FinishD.Invoke(URI_Decode(WelrenoWWW.text)); }
		}
		}finally{
		
		if(isNeedLoading){
			if(ArrQNeedLoadingTask.Count > 0)
			{
				ArrQNeedLoadingTask.RemoveAt(0);
				ArrQNeedLoadingTask.TrimExcess();
			}
			if(ArrQNeedLoadingTask.Count<=0)
			{
				ArrQNeedLoadingTask.Clear();
			}
		}
		WelrenoWWW.Dispose();
		WelrenoWWW = null;
		CurrentTask = null;		
		}
	}

	public string URI_Decode(string text){
		// Plus signs become spaces before unescaping, so "a+b%21" decodes to "a b!", and a literal
		// plus must arrive as %2B.
		text = text.Replace ('+',' ');
		return Uri.UnescapeDataString (text);
	}
	
	public string URI_Encode(string text)
	{
		return Uri.EscapeDataString (text);
	}

	public void CancelRequest(){
		// Does nothing while the queue is empty, so a lone in-flight request still completes and
		// calls its delegates.
		if(AutoQTask.Count > 0){
			isRequestCancelled = true;
			AutoQTask.Clear();
			AutoQTask.TrimExcess();
			ArrQNeedLoadingTask.Clear();
			ArrQNeedLoadingTask.TrimExcess();
		}
	}
	
	public delegate void OnSuccessRequest(string str);
	public delegate void OnFailedRequest(string str);
	public delegate void OnNullValueReturn();
	public delegate void OnConnectionOnline(string str);
	public delegate void OnConnectionTimeout(string str);
}

public struct EduWWW{
	private string _URL;
	private WWWForm _FormData;
	
	public EduWWW(string url, WWWForm FormData){
		_URL = url;
		_FormData = FormData;
	}

	public string URL{ get { return _URL; } }
	public WWWForm FormData{ get { return _FormData; } }
}
