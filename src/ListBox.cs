/*
 * Keeps an ordered list of named entries; selectedEntry and _selected are stored here but none of
 * these methods change them.
 */
using UnityEngine;
using System.Collections.Generic;

public class ListBox
{
	List<Entry> entryList=new List<Entry>();
	public Entry selectedEntry;
	public int _selected=0;
	
	public void AddEntry(string Name){
		entryList.Add(new Entry(Name));
	}
	public void RemoveAt(int idx){
		entryList.RemoveAt(idx);
	}
	public void LoadList(List<Entry> ListToLoad){
		// Keeps the caller's list object itself, so later edits through either reference affect
		// both.
		entryList=ListToLoad;
	}
	public List<Entry> list(){
		return entryList;
	}
	public int Count(){
		return entryList.Count;
	}
	public void Clear(){
		entryList.Clear();
	}
}

public class Entry{
	public string name=string.Empty;
	public Entry(string Name){
		name=Name;
	}

}
