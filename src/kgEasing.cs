using UnityEngine;

/// <summary>
/// Bildet einen Fortschritt von 0 bis 1 über die gewählte Kurve ab; 0 ergibt 0 und 1 ergibt 1.
/// </summary>
public static class kgEasing {

	public static float ease(kgEEasing easing, float progress) {
		switch (easing) {
		case kgEEasing.SMOOTHSTEP:
			return progress * progress * (3f - 2f * progress);
		case kgEEasing.SQUARED:
			return progress * progress;
		case kgEEasing.QUBIC:
			return progress * progress * progress;
		case kgEEasing.INV_SQAURED:
			return 1f - (1f - progress) * (1f - progress);
		case kgEEasing.SIN:
			return Mathf.Sin(progress * Mathf.PI * 0.5f);
		case kgEEasing.BERP:
			// overshoots the target and swings back to it
			return (Mathf.Sin(progress * Mathf.PI * (0.2f + 2.5f * progress * progress * progress)) * Mathf.Pow(1f - progress, 2.2f) + progress) * (1f + 1.2f * (1f - progress));
		}
		return progress;
	}
}
