/*
 * Holds a back-menu flag and the language copied from GlobalDefines when constructed.
 */
using UnityEngine;

public class UI : MonoBehaviour {
	public bool isCallUIBack = false;
	public string gameLanguage = GlobalDefines.Instance.LANGUAGE;
}
