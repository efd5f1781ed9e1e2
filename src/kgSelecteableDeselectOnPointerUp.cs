/*
 * Clears the EventSystem selection when a press is released with the pointer outside this object.
 * Dragging off a control and letting go therefore leaves nothing selected.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Selectable))]
public class kgSelecteableDeselectOnPointerUp : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler
{
private bool _pointerInside = false;
public void OnPointerUp(PointerEventData eventData)
{
 if(!_pointerInside)
  EventSystem.current.SetSelectedGameObject(null);
}
public void OnPointerEnter(PointerEventData eventData)
{
 _pointerInside = true;
}
public void OnPointerExit(PointerEventData eventData)
{
 _pointerInside = false;
}
}
