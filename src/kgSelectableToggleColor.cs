/*
 * Tints the listed graphics color1 at start and on deselect, and color2 on pointer click. With
 * onlyChangeOnClick off, being selected by any means, such as keyboard navigation, also switches
 * them to color2.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Selectable))]
public class kgSelectableToggleColor : MonoBehaviour, IPointerClickHandler, IDeselectHandler, ISelectHandler
{
public Color color1;
public Color color2;
public MaskableGraphic[] uiElements;
public bool onlyChangeOnClick = true;
public void Start()
{
 foreach(MaskableGraphic g in uiElements)
	 g.color = color1;
}
public void OnDeselect(BaseEventData eventData)
{
 foreach(MaskableGraphic g in uiElements)
	 g.color = color1;
}
public void OnSelect(BaseEventData eventData)
{
 if(!onlyChangeOnClick)
  foreach(MaskableGraphic g in uiElements)
	  g.color = color2;
}
/// <summary>
/// A click sets color2 whatever onlyChangeOnClick says.
/// </summary>
public void OnPointerClick(PointerEventData eventData)
{
 foreach(MaskableGraphic g in uiElements)
	 g.color = color2;
}
}
