/*
 * Swaps a renderer's material main texture with the language. Start remembers the original
 * texture, subscribes to language changes and applies once. The first entry whose lang equals the
 * "language" setting is used; no match or a null image restores the default.
 */
using UnityEngine;

[System.Serializable]
public class LocalisedParticleImage
{
public string lang;
public Texture image;
}

public class kgLocaliseParticleImage : MonoBehaviour
{
public Renderer partRenderer;
public LocalisedParticleImage[] localisedImages;
private Texture _defaultTexture;
public void Start()
{
  if(partRenderer == null)
  { partRenderer = gameObject.GetComponent<Renderer>(); }
  _defaultTexture = partRenderer.sharedMaterial.mainTexture;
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
  if(partRenderer != null)
  {
    Texture img = null;
	for(int i = 0; i < localisedImages.Length; i++)
	{
	 if(localisedImages[i].lang == kgAGame.instance.settings.getConfigValue<string>("language"))
	 { img = localisedImages[i].image; break; }
	}
	
	if(img == null)
	{ img = _defaultTexture; }
	
	// sharedMaterial changes the material shared by every renderer using it, so all of them switch
	// texture.
	partRenderer.sharedMaterial.mainTexture = img;
  }
}
}
