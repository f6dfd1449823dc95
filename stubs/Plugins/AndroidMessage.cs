// Stand-in for the Android native plug-in's message box (AndroidMessage): traced as [message] TITLE: TEXT.
using UnityEngine;

public class AndroidMessage
{
	public static AndroidMessage Create(string title, string message)
	{
		Engine.Trace("message", title + ": " + message);
		return new AndroidMessage();
	}
}
