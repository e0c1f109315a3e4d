/*
 * Keeps preferences in memory behind IPrefsXWrapper, with one dictionary per value type plus
 * keyMap recording which dictionary holds each key. Every Set first deletes the key, so a key sits
 * in exactly one typed store. Each Get reads only its own store, so GetInt on a key set with
 * SetString returns the default. Save does nothing, so values last only as long as this object.
 */
using System.Collections.Generic;

public class PrefsXFacade : IPrefsXWrapper {
	public enum typeEnum {STRING, INT, FLOAT};
	public Dictionary<string, int> intStorage = new Dictionary<string, int>();
	public Dictionary<string, string> stringStorage = new Dictionary<string, string>();
	public Dictionary<string, float> floatStorage = new Dictionary<string, float>();
	/// <summary>
	/// HasKey and DeleteKey consult only this map, so it must stay in step with the three stores.
	/// </summary>
	public Dictionary<string,typeEnum> keyMap = new Dictionary<string, typeEnum>();

	public void DeleteAll()
	{
		// Fresh dictionaries are assigned rather than cleared, so code holding the old public
		// dictionaries still sees their old contents.
		intStorage = new Dictionary<string, int>();
		stringStorage = new Dictionary<string, string>();
		floatStorage = new Dictionary<string, float>();
		keyMap = new Dictionary<string, typeEnum>();
	}
	public void DeleteKey(string key)
	{
		typeEnum type;
		if(keyMap.TryGetValue(key,out type))
		{
			switch (type)
			{
				case typeEnum.INT:
					intStorage.Remove(key);
				break;
				case typeEnum.FLOAT:
					floatStorage.Remove(key);
				break;
				case typeEnum.STRING:
					stringStorage.Remove(key);
				break;
				default :
				break;
			}
			keyMap.Remove(key);
		}
	}

	public bool GetBool(string key, bool defaultVal = false)
	{
		// Booleans are stored as ints, and only a stored 1 reads as true; a stored 2 reads as
		// false.
		return (GetInt (key, defaultVal ? 1 : 0) == 1);
	}

	public float GetFloat(string key, float defaultVal = 0f)
	{
		float result;
		if (floatStorage.TryGetValue (key, out result)) 
		{
			return result;
		}
		else
		{
			return defaultVal;
		}
	}

	public int GetInt(string key, int defaultVal = 0)
	{
		int result;
		if (intStorage.TryGetValue (key, out result)) 
		{
			return result;
		}
		else
		{
			return defaultVal;
		}

	}

	public string GetString(string key, string defaultVal = "")
	{
		string result;
		if (stringStorage.TryGetValue (key, out result)) 
		{
			return result;
		}
		else
		{
			return defaultVal;
		}
	}

	public bool HasKey(string key)
	{
		return keyMap.ContainsKey (key);
	}

	public void Save()
	{
	}

	public void SetBool(string key, bool value)
	{
		SetInt (key, value ? 1 : 0);
	}

	public void SetFloat(string key, float value)
	{
		// Without this delete, Add would throw on a key already present.
		DeleteKey (key);
		floatStorage.Add(key, value);
		keyMap.Add (key, typeEnum.FLOAT);
	}

	public void SetInt(string key, int value)
	{
		DeleteKey (key);
		intStorage.Add(key, value);
		keyMap.Add (key, typeEnum.INT);
		UnityEngine.Debug.Log("int set key: "+key+" value: "+value);
	}

	public void SetString(string key, string value)
	{
		DeleteKey (key); //we have to delete first because if same key set previously for a different type, it wont overwrite the value
		stringStorage.Add(key, value);
		keyMap.Add (key, typeEnum.STRING);
	}
}
