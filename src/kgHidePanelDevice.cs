/*
 * Logs pointer and selection events on a UI element, and closes a panel when the pointer leaves
 * it. Only the exit and click handlers act: exit hides the assigned panel on non-mobile platforms,
 * and click is passed on to the parent's hierarchy. Every other handler only writes to the log.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class kgHidePanelDevice : MonoBehaviour, IPointerClickHandler, IDeselectHandler, IEventSystemHandler, ISelectHandler, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler, IPointerDownHandler  {

	public kgAPanel panel;

    public void OnPointerExit(PointerEventData eventData)
    {
        Debug.Log("pointer exit " + this.gameObject);
        // Touch devices have no hover, so a pointer exit is ignored there. With no panel assigned
        // there is nothing to hide.
        if(panel == null || Application.isMobilePlatform)
            return;

        panel.hide();
    }

    public void OnDeselect(BaseEventData eventData)
    {
        Debug.Log("deselect " + this.gameObject);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Debug.Log("pointer down " + this.gameObject);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Debug.Log("pointer up " + this.gameObject);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("pointer click " + this.gameObject);

        // Because this object implements IPointerClickHandler, it catches the click itself. The
        // click is therefore re-sent starting at the parent, and ExecuteHierarchy runs the first
        // click handler found on the parent or its ancestors.
        ExecuteEvents.ExecuteHierarchy(this.transform.parent.gameObject, eventData, delegate(IPointerClickHandler handler, BaseEventData data)
            {
                handler.OnPointerClick((PointerEventData)data);
            });
    }

    public void OnSelect(BaseEventData eventData)
    {
        Debug.Log("select " + this.gameObject);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Debug.Log("pointer enter " + this.gameObject);
    }
}
