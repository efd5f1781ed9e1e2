/*
 * CanvasScaler whose reference resolution becomes baseReferenceResolution times mobileFactor on
 * mobile, or desktopFactor elsewhere; e.g. 1280x720 × 1.5 gives 1920x1080. A zero base or factor
 * keeps the inspector value.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgUIDeviceCanvasScaler : CanvasScaler
{
public Vector2 baseReferenceResolution = Vector2.zero;
public float mobileFactor = 1.0f;
public float desktopFactor = 1.0f;
protected override void HandleScaleWithScreenSize()
{
  if(baseReferenceResolution != Vector2.zero && mobileFactor != 0.0f && desktopFactor != 0.0f)
  {
    if(Application.isMobilePlatform) referenceResolution = baseReferenceResolution * mobileFactor;
    else referenceResolution = baseReferenceResolution * desktopFactor;
  }
  base.HandleScaleWithScreenSize();
}
}
