/*
 * Keeps a UI Text in sync with the localised string for textID. Start falls back to the Text on
 * the same object and subscribes to eLanguageChanged, changeID reapplies the text at once, and
 * OnDestroy unsubscribes. An empty textID or a missing Text leaves the text untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgLocaliseUIText : MonoBehaviour {
	public Text guiTextComponent;
	public string textID = string.Empty;

	public void Start() {

		if (guiTextComponent == null) {
			guiTextComponent = gameObject.GetComponent<Text>();
		}

		kgAGame.instance.localisation.eLanguageChanged += languageChangedHandler;
		updateLanguage(kgAGame.instance.localisation);
	}

	public void OnDestroy() {
		kgAGame.instance.localisation.eLanguageChanged -= languageChangedHandler;
	}

	public void changeID(string newID){
		textID = newID;
		updateLanguage(kgAGame.instance.localisation);
	}

	void languageChangedHandler(kgALocalisation localisation) {
		updateLanguage(localisation);
	}

	void updateLanguage(kgALocalisation localisation) {
		if (textID!=string.Empty && guiTextComponent!=null) {
			guiTextComponent.text = localisation.getLocalicedText(textID);
		}
	}
}
