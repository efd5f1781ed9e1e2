/*
 * Lets a second click on an already selected object deselect it. A press that selects the object
 * fires OnSelect while the pointer is inside, which sets _deselectLocked. The click that follows
 * then only clears the lock instead of deselecting, and the next click clears the selection.
 * Leaving with the pointer also drops the lock.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class kgSelectableToggleSelectionClick : MonoBehaviour, IPointerClickHandler, IDeselectHandler, ISelectHandler, IPointerEnterHandler, IPointerExitHandler
{
private bool _selected = false;
private bool _deselectLocked = false;
private bool _pointerInside = false;
public void OnPointerClick(PointerEventData eventData)
{
 if(_deselectLocked)
 {
  _deselectLocked = false;
  return;
 }
 
 // With no lock, clicks alternate between keeping and clearing the selection.
 if(_selected)
 {
  EventSystem.current.SetSelectedGameObject(null);
  _selected = false;
 }
 else
  _selected = true;
}
public void OnSelect(BaseEventData eventData)
{
 _selected = true;
 if(_pointerInside)
	 _deselectLocked = true;
}
public void OnDeselect(BaseEventData eventData)
{
 _selected = false;
}
public void OnPointerEnter(PointerEventData eventData)
{
 _pointerInside = true;
}
public void OnPointerExit(PointerEventData eventData)
{
 _pointerInside = false;
 if(_deselectLocked)
	 _deselectLocked = false;
}
}
