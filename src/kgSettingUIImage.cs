/*
 * Swaps an Image's sprite according to boolean settings. Start records the current sprite as the
 * default, subscribes to settings changes and applies the rules once. Every entry whose setting
 * reads true replaces the sprite, so the last true entry wins.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SettingUIImage
{
public string setting;
public Sprite image;
}

/*
This class is settings sensitive.
*/
public class kgSettingUIImage : MonoBehaviour
{
public Image guiImageComponent;
public SettingUIImage[] settingImages;
private Sprite _defaultImage;
public void Start()
{
  if(guiImageComponent == null)
  { guiImageComponent = gameObject.GetComponent<Image>(); }
  _defaultImage = guiImageComponent.sprite;
  kgAGame.instance.settings.eSettingsChanged += settingsChangedHandler;
  settingsChangedHandler(kgAGame.instance.settings);
}
public void OnDestroy()
{
  kgAGame.instance.settings.eSettingsChanged -= settingsChangedHandler;
}

private void settingsChangedHandler(kgASettings settings)
{
  if(guiImageComponent != null)
  {
    // Example: entries A and B both true gives B's sprite; none true restores the default.
    Sprite img = _defaultImage;for(int i = 0; i < settingImages.Length; i++)
	{ if(settings.getConfigValue<bool>(settingImages[i].setting)) img = settingImages[i].image; }
	guiImageComponent.sprite = img;
  }
}
}
