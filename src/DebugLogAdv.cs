/*
 * Captures Unity log messages into a bounded queue and shows the joined text in an on-screen panel
 * with Hide, Show and Clear buttons. Instance creates a persistent GameObject on first use. The
 * log callback is registered only while the component is enabled.
 */
using UnityEngine;
using System.Collections;

public class DebugLogAdv : MonoBehaviour 
{
	protected static DebugLogAdv instance;

	Vector2 scrollPos;
	public string output = string.Empty;
	public string stack = string.Empty;
	bool hidden = true;

	protected int _maxLines = 30;

	public static DebugLogAdv Instance
	{
		get
		{
			if(instance == null)
			{
				GameObject obj = new GameObject("DebugLogAdv");
				instance = obj.AddComponent<DebugLogAdv>();
				DontDestroyOnLoad(obj);

			}

			return instance;
		}
	}

	public void Init(int maxLines)
	{
		_maxLines = maxLines;
	}

	public void Init()
	{
	}


	void OnEnable () 
	{
		Application.RegisterLogCallback( HandleLog );
	}
	
	void OnDisable () 
	{
		Application.RegisterLogCallback( null );
	}

	static string myLog = string.Empty;
	/// <summary>
	/// Static, so the log history is shared by all instances and outlives scene loads.
	/// </summary>
	static System.Collections.Queue myLogQueue = new System.Collections.Queue();

	void HandleLog( string logString, string stackTrace, LogType type )
	{
		output = logString;
		stack = stackTrace;
		
		myLog = "\n [" + type + "] : "  +  output;
		myLogQueue.Enqueue( myLog );
		
		// Exceptions add a second entry holding the stack trace, so each one uses two slots of the
		// line limit.
		if(type == LogType.Exception)
		{
			myLog = "\n" + stackTrace;
			myLogQueue.Enqueue( myLog );
		}
		
		// Drops the oldest entries first; with the default of 30, a 31st entry removes the first.
		while( myLogQueue.Count > _maxLines )
			myLogQueue.Dequeue();
		
		myLog = string.Empty;
		foreach(string s in myLogQueue)
		{
			myLog += s;
		}
	}
	
	void OnGUI() 
	{
		if(!hidden)
		{
			GUI.TextArea(new Rect(0,0, Screen.width/3, Screen.height), myLog);
			
			if(GUI.Button(new Rect(Screen.width - 100, 10, 80, 20), "Hide"))
			{
				hide(true);
			}
			
			if(GUI.Button(new Rect(Screen.width - 100, 40, 80, 20), "Clear"))
			{
				myLog = string.Empty;
				while( myLogQueue.Count > 0 )
					myLogQueue.Dequeue();
			}
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width - 100, 10, 80, 20), "Show"))
			{
				hide(false);
			}
		}
	}

	public void hide(bool shouldHide)
	{
		hidden = shouldHide;
	}
}
