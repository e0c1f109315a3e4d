/*
 * Backs IPrefsXWrapper with Unity's PlayerPrefs and keeps one shared instance that survives scene
 * loads. Every method forwards to PlayerPrefs, with booleans stored as 1 or 0.
 */
using UnityEngine;

public class PrefsXWrapper : MonoBehaviour, IPrefsXWrapper {

	private static PrefsXWrapper _instance;

	public static PrefsXWrapper Instance
	{ 
		get
		{
			// AddComponent runs Awake at once, which already sets _instance and marks the object
			// to survive scene loads.
			if (_instance == null)
			{
				GameObject prefs = new GameObject("Fant Prefs");
				prefs.AddComponent<PrefsXWrapper>();
				_instance = prefs.GetComponent<PrefsXWrapper>();
			}
			return _instance;
		}
	}

	public void SetFloat(string key, float value)
	{
		PlayerPrefs.SetFloat(key, value);
	}
	public void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}
	public void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}
	public void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, (value ? 1 : 0));
	}
	public void Save()
	{
		PlayerPrefs.Save();
	}
	public float GetFloat(string key, float defaultVal = 0)
	{
		return PlayerPrefs.GetFloat(key, defaultVal);
	}

	public int GetInt(string key, int defaultVal = 0)
	{
		return PlayerPrefs.GetInt(key, defaultVal);
	}
	public string GetString(string key, string defaultVal = "")
	{
		return PlayerPrefs.GetString(key, defaultVal);
	}
	public bool GetBool(string key, bool defaultVal = false)
	{
		// Only a stored 1 reads as true.
		return (PlayerPrefs.GetInt(key, (defaultVal ? 1 : 0)) == 1);
	}
	public void DeleteKey(string key)
	{
		PlayerPrefs.DeleteKey (key);
	}

	public bool HasKey(string key)
	{
		return PlayerPrefs.HasKey (key);
	}

	public void DeleteAll()
	{
		PlayerPrefs.DeleteAll();
	}

	void Awake()
	{
		// A second copy removes only its component, leaving its GameObject alive.
		if (_instance != null && _instance != this)
		{
			Destroy(this);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}
}
