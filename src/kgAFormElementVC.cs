/*
 * Base view controller for a single form field. setup shows the field's description, and UI
 * callbacks write the user's input back into the entity's value.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class kgAFormElementVC : kgAComponentViewController<kgIFormElement> 
{	
	public Text descriptionElement;

	override public void setup(){
		descriptionElement.text = entity.description;
	}
	
	public void valueChanged( string newValue ){
		// Input that arrives while no entity is assigned is dropped.
		if (entity != null) {
			entity.elementValue = newValue;
		}
	}
	
	public void selectElement(){
		// kgFormPageVC calls this to focus the first field of a page. Without a Selectable on this
		// GameObject, it only logs.
		Selectable selectable = gameObject.GetComponent<Selectable>();
		if (selectable != null) {
			selectable.Select();
		}else{
			Debug.Log("no selectables");
		}
	}
}
