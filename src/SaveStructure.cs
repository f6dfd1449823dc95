/*
 * Holds saved player settings: a name, a custom cursor flag, sound and music volumes, and a car
 * key state, written and read by key through ISerializable. The default constructor sets first-run
 * values. The serialization constructor must read the same keys that GetObjectData writes. The
 * outer class writes nothing itself.
 */
using System.Runtime.Serialization;
using System;
[Serializable]
public class SaveStructure : ISerializable
{
	[Serializable]
	public class GameItems : ISerializable
	{
		public GameItems()
		{
			userName = string.Empty;
			customCursor = true;
			soundVolume = 0.5f;
			musicVolume = 0.7f;
			itemState.carKey = ItemState.Remained;
		}

		public GameItems(SerializationInfo info, StreamingContext ctxt)
		   {

			userName = (String)info.GetValue("userName", typeof(string));
			customCursor = (bool)info.GetValue("customCursor", typeof(bool));
			soundVolume = (float)info.GetValue("soundVolume", typeof(float));
			musicVolume = (float)info.GetValue("musicVolume", typeof(float));
			// The enum is read as its own type and cast through int, so this key string must match
			// the one written in GetObjectData.
			itemState.carKey = (ItemState)(int)info.GetValue("itemState.carKey", typeof(ItemState));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			info.AddValue("userName", userName);
			info.AddValue("customCursor", customCursor);
			info.AddValue("soundVolume", soundVolume);
			info.AddValue("musicVolume", musicVolume);
			info.AddValue("itemState.carKey", itemState.carKey);
		}

		public string userName;
		public bool customCursor;
		public float soundVolume;
		public float musicVolume;
		public Item itemState;
		
		public struct Item{
			public ItemState carKey;
		}
		
		public enum ItemState:int{
			Remained	= 0,
			Obtained	= 1,
			Used		= 2
		}

	}

	public SaveStructure() { }
	public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
	{
	}
}
