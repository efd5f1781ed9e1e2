/*
 * Mirrors Unity's Input polling for keys, mouse buttons, axes and mouse position, so callers can
 * poll through an adapter instead of the static Input class.
 */
using UnityEngine;

/// <summary>
/// Allows polling the Unity in Input.XXX methods. 
/// Benötigt um den eigentlichen Input auf Unity3D-Komponenten zu setzen, statt ihn extern zu setzen.
/// </summary>
public interface kgIInputAdapter {
	
	bool GetKey (KeyCode keyCode);

	bool GetKeyUp (KeyCode keyCode);

	bool GetKeyDown (KeyCode keyCode);

	bool GetAnyKeyDown ();

	/// <summary>
	/// button follows Unity's numbering: 0 left, 1 right, 2 middle.
	/// </summary>
	bool GetMouseButton (int button);

	bool GetMouseButtonUp (int button);

    bool GetMouseButtonDown (int button);

    float GetAxis (string axis);

    Vector3 mousePosition { get; }
}
