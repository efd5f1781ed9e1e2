/*
 * Maps language IDs to image names. The first name added for a language wins, later ones are
 * ignored, and an unknown language returns an empty string.
 */
using System.Collections.Generic;

public class kgLocalisedImageData {

	Dictionary<string, string> _imageNames = new Dictionary<string, string>();

	public kgLocalisedImageData() {
		
	}

	public string getLocalisedContent(string languageID) {
		if (_imageNames.ContainsKey(languageID)) {
			return _imageNames[languageID];
		} else {
		 	return string.Empty;
		}
	}

	public void addLocalisedImage(string languageID, string imageName) {
		if (!_imageNames.ContainsKey(languageID)) {
			_imageNames.Add(languageID, imageName);
		}
	}
}
