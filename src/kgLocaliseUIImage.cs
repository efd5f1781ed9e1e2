/*
 * Swaps an Image's sprite with the language. Start records the current sprite as the default,
 * subscribes to language changes and applies once. The loop doesn't break, so the last matching
 * entry wins; no match or a null image restores the default.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LocalisedUIImage
{
public string lang;
public Sprite image;
}

public class kgLocaliseUIImage : MonoBehaviour
{
public Image guiImageComponent;
public LocalisedUIImage[] localisedImages;
private Sprite _defaultImage;
public void Start()
{
  if(guiImageComponent == null)
  { guiImageComponent = gameObject.GetComponent<Image>(); }
  _defaultImage = guiImageComponent.sprite;
  kgAGame.instance.localisation.eLanguageChanged += languageChangedHandler;
  updateLanguage(kgAGame.instance.localisation);
}
public void OnDestroy()
{
  kgAGame.instance.localisation.eLanguageChanged -= languageChangedHandler;
}

private void languageChangedHandler(kgALocalisation localisation)
{
  updateLanguage(localisation);
}

private void updateLanguage(kgALocalisation localisation)
{
  if(guiImageComponent != null)
  {
    Sprite img = null;
	for(int i = 0; i < localisedImages.Length; i++)
	{
	 // Matches against the "language" setting read now; the localisation argument isn't consulted.
	 if(localisedImages[i].lang == kgAGame.instance.settings.getConfigValue<string>("language"))
	 { img = localisedImages[i].image; }
	}
	
	if(img == null)
	{ img = _defaultImage; }
	
	guiImageComponent.sprite = img;
  }
}
}
