/// <summary>
/// The prefs store the game reads and writes through: PrefsXWrapper over PlayerPrefs, PrefsXFacade in
/// memory.
/// </summary>
public interface IPrefsXWrapper {
	void SetFloat(string key, float value);
	void SetInt(string key, int value);
	void SetString(string key, string value);
	void SetBool(string key, bool value);
	void Save();
	float GetFloat(string key, float defaultVal = 0);
	int GetInt(string key, int defaultVal = 0);
	string GetString(string key, string defaultVal = "");
	bool GetBool(string key, bool defaultVal = false);
	void DeleteKey(string key);
	bool HasKey(string key);
	void DeleteAll();
}
