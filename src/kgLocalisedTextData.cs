/*
 * Maps language IDs to text lines; the first text added for a language wins and later ones are
 * ignored. getLocalisedContent returns an empty string for unknown languages, so
 * hasLocalisedContent tells absence from empty text.
 */
using System.Collections.Generic;

public class kgLocalisedTextData {

	Dictionary<string, string> _textlines = new Dictionary<string, string>();

	public kgLocalisedTextData() {
		
	}

	public string getLocalisedContent(string languageID) {
		if (_textlines.ContainsKey(languageID)) {
			return _textlines[languageID];
		} else {
		 	return string.Empty;
		}
	}

	public bool hasLocalisedContent(string languageID) {
		if (_textlines.ContainsKey(languageID)) {
			return true;
		} else {
		 	return false;
		}
	}

	public void addLocalisedText(string languageID, string text) {
		if (!_textlines.ContainsKey(languageID)) {
			_textlines.Add(languageID, text);
		}
	}
}
