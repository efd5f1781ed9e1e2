/*
 * At start, a screen wider than maxAspectRatio (width/height) gets an AspectRatioFitter pinned to
 * that ratio and mode; narrower screens are left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgAspectRatioMaxFitter : MonoBehaviour {
	public float maxAspectRatio = 1.77777f;
	public AspectRatioFitter.AspectMode aspectMode = AspectRatioFitter.AspectMode.HeightControlsWidth;

	public void Start () {
		if((float)Screen.width/Screen.height > maxAspectRatio){
			AspectRatioFitter fitter = gameObject.AddComponent<AspectRatioFitter>();
			fitter.aspectRatio = maxAspectRatio;
			fitter.aspectMode = this.aspectMode;
		}
	}
}
