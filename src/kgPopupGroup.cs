/*
 * Ties a popup panel to selection: selecting this object shows the panel. Update hides the panel
 * whenever neither this object nor any group element is the selected object. Closing works by
 * clearing the current selection, either on a group Button click or on pointer exit on non-mobile
 * platforms; Update then notices on the next frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class kgPopupGroup : MonoBehaviour, IEventSystemHandler, ISelectHandler, IPointerExitHandler  {

    public Selectable[] groupElements;
    public kgAPanel popupPanel;

    public bool closeOnGroupElementClick = true;
    public bool closeOnMouseExit = true;

    public void Start()
    {
        if (this.closeOnGroupElementClick)
        {
            foreach (Selectable b in this.groupElements)
            {
                // Only Buttons get the listener; other Selectables keep their selection after use.
                if (b is Button)
                {
                    ((Button)b).onClick.AddListener(delegate () {
                        EventSystem.current.SetSelectedGameObject(null);
                    });
                   
                }
            }
            
        }
    }

    public void OnSelect(BaseEventData eventData)
    {
        this.popupPanel.show();

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (this.closeOnMouseExit && !Application.isMobilePlatform && !this.popupPanel.isHidden())
            EventSystem.current.SetSelectedGameObject(null);


    }

    public void Update()
    {

        // Runs each frame, so selecting any object outside the group also closes the panel.
        if ( !this.popupPanel.isHidden() && !isAnyElementSelected() )
        {
            this.popupPanel.hide();
        }

            

    }

    private bool isAnyElementSelected()
    {
        if (EventSystem.current.currentSelectedGameObject == this.gameObject)
            return true;

        foreach (Selectable b in this.groupElements)
        {
            if (EventSystem.current.currentSelectedGameObject == b.gameObject)
                return true;
        }

        return false;
    }
}
