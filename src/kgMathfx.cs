using UnityEngine;

public static class kgMathfx {

	/// <summary>
	/// Hermite-Interpolation von start nach end: langsamer Anfang, langsames Ende.
	/// </summary>
	public static float Hermite(float start, float end, float value) {
		return Mathf.Lerp(start, end, value * value * (3f - 2f * value));
	}
}
