/*
 * GridLayoutGroup that recomputes cellSize whenever its rect changes. The preferred size, base ×
 * mobile or desktop factor, is clamped per axis to the rect's own size. Example: base 200x200,
 * factor 1, rect 150x400 gives cells of 150x200.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgUIGridLayoutPreferedCellSize : GridLayoutGroup
{
  public Vector2 preferedCellSizeBase = Vector2.zero;
  public float preferedCellSizeFactorDesktop = 1.0f;
  public float preferedCellSizeFactorMobile = 1.0f;
  
  protected override void OnRectTransformDimensionsChange()
  {
    Vector2 preferedCellResolution = preferedCellSizeBase * (Application.isMobilePlatform ? preferedCellSizeFactorMobile : preferedCellSizeFactorDesktop);
    cellSize = new Vector2
	(
	  ((rectTransform.rect.width < preferedCellResolution.x) ? rectTransform.rect.width : preferedCellResolution.x),
	  ((rectTransform.rect.height < preferedCellResolution.y) ? rectTransform.rect.height : preferedCellResolution.y)
	);
    base.OnRectTransformDimensionsChange();
  }
}
