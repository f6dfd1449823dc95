/*
 * Keeps a serializable record pairing a name and component index with two lists of member names,
 * fields and properties, which start empty, skip duplicates on add, can be removed by value and
 * sorted.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ComponentMemberList {
	public string name;
	public int componentIndex;
	public string[] fields;
	public string[] properties;
	
	/// <summary>
	/// Starting both arrays empty lets the other methods read Length without null checks.
	/// </summary>
	public ComponentMemberList()
	{
		fields = new string[0];
		properties = new string[0];
	}
	
	public void AddField(string f)
	{
		// Adds only when MiscUtil.FindStringInArray reports f absent, so each name appears once.
		if(!MiscUtil.FindStringInArray(f, fields))
		{
			// Grows by one and appends: ["a","b"] plus "c" becomes ["a","b","c"].
			string[] flds = fields;
			fields = new string[flds.Length+1];
			flds.CopyTo(fields, 0);
			fields[fields.Length-1] =f;
		}
	}
	
	public void AddProperty(string p)
	{
		if(!MiscUtil.FindStringInArray(p, properties))
		{
			string[] props = properties;
			properties = new string[props.Length+1];
			props.CopyTo(properties, 0);
			properties[properties.Length-1] =p;
		}
	}
	
	public void RemoveField(string f)
	{
		int i=-1;
		ArrayList l = new ArrayList();
		// Copies every entry while recording the matching index; with repeated entries the last
		// match wins and only it is removed, and with no match the array is left as it was.
		for(int x=0; x<fields.Length; x++)
		{
			l.Add(fields[x]);
            if (f == fields[x])
                i = x;
		}
		if(i>-1)
		{
			l.RemoveAt(i);
			fields = (string[])l.ToArray(typeof(string));
		}
	}
	
	public void RemoveProperty(string p)
	{
		int i=-1;
		ArrayList l = new ArrayList();
		for(int x=0; x<properties.Length; x++)
		{
			l.Add(properties[x]);
            if (p == properties[x])
                i = x;
		}
		if(i>-1)
		{
			l.RemoveAt(i);
			properties = (string[])l.ToArray(typeof(string));
		}
	}
	
	public void SortMembers()
	{
		ArrayList l = new ArrayList();
		for(int x=0; x<fields.Length; x++)
		{
			l.Add(fields[x]);
		}
		// ArrayList.Sort uses the default string comparer, so order follows the current culture.
		l.Sort();
		fields = (string[])l.ToArray(typeof(string));
		l.Clear();
		for(int x=0; x<properties.Length; x++)
		{
			l.Add(properties[x]);
		}
		l.Sort();
		properties = (string[])l.ToArray(typeof(string));
	}
	
	public bool IsEmpty()
	{
		if(fields.Length == 0  && properties.Length == 0)
			return true;
		else
			return false;
	}
	
	
}
