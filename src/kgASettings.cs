/*
 * Abstract settings store that caches values in a Hashtable keyed by string and leaves persistence
 * to subclasses through the abstract save, load and delete methods. The protected helpers map int,
 * float, string and bool values to PlayerPrefs, storing bool as 1 or 0. Reads fall back to
 * loadData for keys not yet cached. setConfigValue raises eSettingsChanged and saves by default.
 * The constructor loads everything and calls setDefaultValues unless the valuesInitialised flag is
 * found.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;

public abstract class kgASettings {
	public delegate void kgSettingsEventCallback(kgASettings settings);
	public event kgSettingsEventCallback eSettingsChanged = delegate {};

	private Hashtable _configData = new Hashtable();

	/// <summary>
	/// These abstract calls run before the subclass constructor body, so overrides must not rely on
	/// state that body sets.
	/// </summary>
	public kgASettings() {
		loadAllData();
		if(!hasConfigValue<bool>("valuesInitialised")){
			setDefaultValues();
		}
	}

	#region SaveLoadDeleteData
	public abstract void saveData(string inKey);
	public abstract void saveAllData();
	public abstract void loadData(string inKey, Type t);
	public abstract void loadAllData();
	public abstract void deleteData(string inKey, Type t);
	public abstract void deleteAllData();
	#endregion SaveLoadDeleteData

	public abstract void setDefaultValues();

	protected void saveAllToPlayerPrefs() {
		foreach (DictionaryEntry e in _configData) {
			saveToPlayerPrefs(e.Key.ToString());
		}
	}

	protected void deleteAllPlayerPrefs() {
		PlayerPrefs.DeleteAll();
		eSettingsChanged(this);
	}

	protected void saveToPlayerPrefs(string key) {
		if (_configData[key].GetType().Equals(typeof(int))) {
			PlayerPrefs.SetInt(key, (int)_configData[key]);
		} else if (_configData[key].GetType().Equals(typeof(float))) {
			PlayerPrefs.SetFloat(key, (float)_configData[key]);
		}  else if (_configData[key].GetType().Equals(typeof(string))) {
			PlayerPrefs.SetString(key, _configData[key].ToString());
		} else if (_configData[key].GetType().Equals(typeof(bool))) {
			if ((bool)_configData[key]) {
				PlayerPrefs.SetInt (key, 1);
			} else {
				PlayerPrefs.SetInt (key, 0);
			}
		} else {
			
		}
	}



	protected void loadAllFromPlayerPrefs() {
		// Loops over a copy because loadFromPlayerPrefs writes back through setConfigValue, and
		// changing a Hashtable while enumerating it throws.
		foreach (DictionaryEntry e in new Hashtable(_configData)) {
			loadFromPlayerPrefs(e.Key.ToString(), e.Value.GetType());
		}
	}

	protected void loadFromPlayerPrefs(string key, Type t) {
		// Keys absent from PlayerPrefs leave the cache as it is. autoSave is false, so loading
		// does not trigger a save.
		if (PlayerPrefs.HasKey(key)) {
			if (t.Equals(typeof(int))) {
				setConfigValue(key, PlayerPrefs.GetInt(key.ToString()), false);
			} else if (t.Equals(typeof(float))) {
				setConfigValue(key, PlayerPrefs.GetFloat(key.ToString()), false);
			} else if (t.Equals(typeof(string))) {
				setConfigValue(key, PlayerPrefs.GetString(key.ToString()), false);
			} else if (t.Equals(typeof(bool))) {
				if (PlayerPrefs.GetInt(key) == 0) {
					setConfigValue(key, false, false);
				} else {
					setConfigValue(key, true, false);
				}
			} else {
				
			}
		}
	}


	protected void deleteFromPlayerPrefs(string key, Type t) {
		if (PlayerPrefs.HasKey(key)) {
			PlayerPrefs.DeleteKey(key);
		}
	}


	//------------------Handling Config Value-------------------------------------------
	public void setConfigValue<T>(string inKey, T inValue, bool autoSave=true) {
		if(_configData.ContainsKey(inKey)) {
			_configData[inKey] = inValue;
		} else {
			_configData.Add(inKey, inValue);
		}
		eSettingsChanged(this);
		if(autoSave){
			saveData(inKey);
		}
	}

	// Checks if key exists in the settings at all
	public bool hasConfigValue<T>(string inKey) {
		if (!_configData.ContainsKey(inKey)) {
			loadData(inKey, typeof(T));
		}
		return _configData.ContainsKey(inKey);
	}

	// Returns config value.
	public T getConfigValue<T>(string inKey) {
		if (!_configData.ContainsKey(inKey)) {
			loadData(inKey, typeof(T));
		}
		if(_configData.ContainsKey(inKey)) {
			// The cast throws if the stored type differs, for example when an int is stored and a
			// float is requested.
			return (T)_configData[inKey];
		}
		kgAGame.instance.logger.warn("Key \'"+inKey+"\' in settings not found", this, kgELogMsgTag.ALL);

		// Missing keys are logged and return false, -1, -1.0f, or default(T) for any other type.
		if(typeof(T).Equals(typeof(bool))){
			return (T)(object)false;
		} else if(typeof(T).Equals(typeof(int))){
			return (T)(object)-1;
		} else if(typeof(T).Equals(typeof(float))){
			return (T)(object)-1.0f;
		}
		return default(T);
	}
}
