/*
 * Base for localisation stores: subclasses register languages and texts through the protected add
 * methods, and callers read texts by key. The active language is the "language" setting. The
 * constructor caches it and subscribes to settings changes, raising eLanguageChanged only when
 * that value actually differs. kgAGame.instance and its settings must exist before construction.
 */
using System.Collections.Generic;

public abstract class kgALocalisation
{
public delegate void LanguageChangeCallback(kgALocalisation localisation);
/// <summary>
/// Starts with an empty delegate, so it can be raised without subscribers or a null check.
/// </summary>
public event LanguageChangeCallback eLanguageChanged = delegate(kgALocalisation localisation){};
private string _languageCache = string.Empty;
public kgALocalisation()
{
 _languageCache = kgAGame.instance.settings.getConfigValue<string>("language");
 kgAGame.instance.settings.eSettingsChanged += this.settingsChangedHandler;
}
private void settingsChangedHandler(kgASettings settings)
{
 if(_languageCache != settings.getConfigValue<string>("language"))
 {
  _languageCache = settings.getConfigValue<string>("language");
  eLanguageChanged(this);
 }
}

private Dictionary<string,kgLocalisedTextData> _localisationTexts = new Dictionary<string,kgLocalisedTextData>();
private Dictionary<string,kgLanguage> _languages = new Dictionary<string,kgLanguage>();
private string _fallbackLanguage = string.Empty;

public string fallbackLanguage
{ get {return _fallbackLanguage;} protected set {_fallbackLanguage = value;} }
public Dictionary<string,kgLanguage> getLanguages() { return _languages; }
/// <summary>
/// Linear search for the current setting among registered languages; logs an error and returns null
/// if it is not registered.
/// </summary>
public kgLanguage getActiveLanguage()
{
 foreach(KeyValuePair<string,kgLanguage> entry in _languages)
 {
  if(entry.Key == kgAGame.instance.settings.getConfigValue<string>("language"))
   return entry.Value;
 }
 kgAGame.instance.logger.error("active language not found.",this,kgELogMsgTag.ALL);
 return null;
}
public virtual string getLocalicedText(string inKey)
{
 return getLocalicedText(inKey,kgAGame.instance.settings.getConfigValue<string>("language"));
}
/// <summary>
/// An unknown key returns an empty string with a warning. A known key with empty content for
/// languageID tries the fallback language of kgAGame.instance.localisation, which is not
/// necessarily this object, and "undef." if that is empty as well.
/// </summary>
public virtual string getLocalicedText(string inKey,string languageID)
{
 string ret = string.Empty;
 if(_localisationTexts.ContainsKey(inKey))
 {
  ret = _localisationTexts[inKey].getLocalisedContent(languageID);
  if(ret == string.Empty)
  {
   kgAGame.instance.logger.error("No entry for '" + inKey + "' in '" + languageID + "'. Trying fallback.",null,kgELogMsgTag.ALL);
   ret = _localisationTexts[inKey].getLocalisedContent(kgAGame.instance.localisation.fallbackLanguage);
   if(ret == string.Empty)
    ret = "undef.";
  }
 }
 else kgAGame.instance.logger.warn("No entry for '" + inKey + "'.",null,kgELogMsgTag.ALL);
 return ret;
}
/// <summary>
/// Keyed by ISO6393. On a duplicate, the flag decides between replacing with a warning and keeping
/// the existing language with an error.
/// </summary>
protected virtual void addLanguage(kgLanguage inLanguage, bool replaceExisting = false)
{
 if(!_languages.ContainsKey(inLanguage.ISO6393))
  _languages.Add(inLanguage.ISO6393,inLanguage);
 else
 {
  if(replaceExisting)
  {
   _languages[inLanguage.ISO6393] = inLanguage;
   kgAGame.instance.logger.warn("Language '" + inLanguage.ISO6393 + "' already exists. Overwrite enabled.",null,kgELogMsgTag.ALL);
  }
  else kgAGame.instance.logger.error("Language '" + inLanguage.ISO6393 + "' already exists. Use overwrite flag if you want to update an existing language.",null,kgELogMsgTag.ALL);
 }
}
/// <summary>
/// Adding again for a textID and lang that already have content is ignored, so the first registered
/// text is kept.
/// </summary>
protected virtual void addLocalisedText(string textID, string lang, string text)
{
 if(_localisationTexts.ContainsKey(textID))
 {
  if(!_localisationTexts[textID].hasLocalisedContent(lang))
	  _localisationTexts[textID].addLocalisedText(lang,text);
 }
 else
 {
  _localisationTexts.Add(textID,new kgLocalisedTextData());
  _localisationTexts[textID].addLocalisedText(lang,text);
 }
}
}
