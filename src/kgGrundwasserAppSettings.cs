/*
 * Connects the app's settings object to PlayerPrefs storage. Each save, load and delete override
 * forwards to the matching PlayerPrefs helper of kgASettings. Calls are keyed by a string, and
 * single loads and deletes also pass a type. No default values are set here.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgGrundwasserAppSettings : kgASettings {
    public kgGrundwasserAppSettings() {
    }

    public override void saveData(string inKey) {
        saveToPlayerPrefs(inKey);
    }
    public override void loadData(string inKey, System.Type t) {
        loadFromPlayerPrefs(inKey, t);
    }
    public override void saveAllData() {
        saveAllToPlayerPrefs();
    }
    public override void loadAllData() {
        loadAllFromPlayerPrefs();
    }
    public override void deleteData(string inKey, System.Type t) {
        deleteFromPlayerPrefs(inKey, t);
    }
    public override void deleteAllData() {
        deleteAllPlayerPrefs();
    }
    public override void setDefaultValues() {

    }
}
