/*
 * Moves keyboard focus with Tab: on a Tab press, the current Selectable's downward navigation
 * neighbour becomes selected. Start caches EventSystem.current, so an EventSystem must exist by
 * then.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class kgTabNavForInputFields : MonoBehaviour
{
  private EventSystem system;
  private void Start()
  {
    system = EventSystem.current;
  }

  public void Update()
  {
    if(Input.GetKeyDown(KeyCode.Tab) && system.currentSelectedGameObject != null && system.currentSelectedGameObject.GetComponent<Selectable>() != null)
	{
	  Selectable next = system.currentSelectedGameObject.GetComponent<Selectable>().FindSelectableOnDown();
	  if(next != null)
	  {
        InputField inputfield = next.GetComponent<InputField>();
        // A synthetic click lets an input field react as if clicked, before it is selected.
        if(inputfield != null) inputfield.OnPointerClick(new PointerEventData(system));
      	system.SetSelectedGameObject(next.gameObject, new BaseEventData(system));
	  }
	}
  }
}
