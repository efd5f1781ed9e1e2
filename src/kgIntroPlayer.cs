using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Klasse zum importieren der Introbilder über den Inspector

[System.Serializable]
public class IntroImage {
	public SpriteRenderer image; // Bildressource
	public float from; // Anzeigezeitpunkt
	public float to; // Enzzeitpunkt
	public float fadeInTime = 0.5f; // Einblendzeit in sek
	public float fadeOutTime = 0.5f; // Auslendzeit in sek
}

public class kgIntroPlayer : MonoBehaviour
{
	// Loading-Objects aus Objekthierarchie
	public SpriteRenderer loaderBackground;
	public SpriteRenderer loaderRing;

	public IntroImage[] introImages; // Array aus oben genannter Klasse

	private bool _isPlaying = false; // Spiele Intro-Bild ab
	private bool _isLoading = false; // Lade Level und Sprites

	public string levelToLoad = "main"; 			// Level, das nach dem Intro geladen wird
	public float endWaitTime = 0.5f;			// Wartezeit nach dem letztem Bild, bis der Ladekreis gestartet wird
	float time = 0.0f;						// Globaler Zeitdingsbums initial auf 0.0f

	Color transparent = new Color (1.0f, 1.0f, 1.0f, 0.0f); // Ausgangsfarbe Anbieterlogo vollkommen transparent (0)
	Color opaque = new Color (1.0f, 1.0f, 1.0f, 1.0f);	// Endfarbe Anbieterlogo vollkommen opak (1)

	
	// Intro-Script initialisieren
	public void Start() {
		foreach (IntroImage item in introImages) {
			item.image.color = transparent; // Alle Logos ausblenden
		}

		Cursor.visible = false; // Cursor ausblenden

		_isPlaying = true;

	}
	
	public void Update() {

		if (! _isLoading) {
			_isPlaying = false;

			foreach (IntroImage item in introImages) {
					
				// Wenn das Intro-Image angezeigt werden soll, wird es eingeblendet
				if (item.from <= time && item.to >= time) {
						
					// Wenn time noch früher als from+einblendzeit, wird das Logo eingeblendet
					if (item.from+item.fadeInTime > time) {
						if (item.fadeInTime != 0) {
							item.image.color = Color.Lerp (transparent, opaque, (time - item.from) / item.fadeInTime);
						} else {
							item.image.color = opaque;
						}
					// Wenn Zeit vorbei ist -> Ausblenden der Logos 
					} else if (item.to - item.fadeOutTime < time) {
						if (item.fadeOutTime != 0) {
							item.image.color = Color.Lerp (transparent, opaque, Mathf.Abs((time - item.to) / item.fadeOutTime));
						}else{
							item.image.color = transparent;
						}
					}
				}
				// Setze Logos solange auf sichtbar, bis zusätzliche Idlezeit vergangen ist
				if (item.to + endWaitTime > time) {
					_isPlaying = true;
				}
			}

			// Level wird nachgeladen
			if (_isPlaying == false) {
				_isLoading = true;

				Cursor.visible = true; // Cursor wieder einblenden

				StartCoroutine (loadLevelCoroutine(levelToLoad));
			}
			time += Time.deltaTime; 	// update time
		}
	}
	
	private IEnumerator loadLevelCoroutine(string level) {
		
		loaderBackground.enabled = true;
		loaderRing.enabled = true;
		
		// starte asynchrones Laden  des Levels
		AsyncOperation ao = Application.LoadLevelAdditiveAsync(level);
		
		while (ao.isDone == false)
		{
			loaderRing.transform.Rotate(new Vector3(0, 0, -Time.deltaTime * 360));
			yield return null;
		}
		loaderBackground.enabled = false;
		loaderRing.enabled = false;
	}

}
