/*
 * Serializable lists that pair each scene's in-game item names with their localisation keys.
 */
using UnityEngine;
using System.Collections.Generic;


[System.Serializable]
public class HOGItem
{
	public string nameInGame;
	public string localisationName;
}

[System.Serializable]
public class AllHOG
{
	public string hogName;
	public List<HOGItem> hogItem;
}
