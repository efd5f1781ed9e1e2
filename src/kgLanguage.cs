/*
 * Describes one language: the ISO6393 code is fixed at construction and read-only, while names,
 * culture, icon and font are public fields. The overloads set progressively more fields, and
 * culture stays de-CH unless one is passed. kgALocalisation uses ISO6393 as its dictionary key.
 */
using UnityEngine;
using System.Globalization;

public class kgLanguage
{
private string _ISO6393 = string.Empty;
public string nameEnglish = string.Empty;
public string nameOriginal = string.Empty;
public CultureInfo culture = new CultureInfo("de-CH");
public Texture2D icon;
public Font font;
public kgLanguage(string inISO6393)
{
 _ISO6393 = inISO6393;
}
public kgLanguage(string inISO6393,string inNameEnglish)
{
 _ISO6393 = inISO6393;
 nameEnglish = inNameEnglish;
}
public kgLanguage(string inISO6393,string inNameEnglish,string inNameOriginal)
{
 _ISO6393 = inISO6393;
 nameEnglish = inNameEnglish;
 nameOriginal = inNameOriginal;
}
public kgLanguage(string inISO6393,string inNameEnglish,string inNameOriginal,CultureInfo inCulture)
{
 _ISO6393 = inISO6393;
 nameEnglish = inNameEnglish;
 nameOriginal = inNameOriginal;
 culture = inCulture;
}

public string ISO6393 {get{return _ISO6393;}}
}
