/*
 * Shows one form page. It creates a view for each field by cloning the template that matches the
 * field's model type. Field views are pooled in _instantiatedElements, so calling setup again for
 * a different page reuses hidden views before it creates new ones.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class kgFormPageVC : kgAComponentViewController<kgIFormPage> {
	
	public Text         	           descriptionElement;
	public RectTransform	           childContainerElement;
	public kgFormTextlineElementVC 	textlineTemplate;
	public kgFormTextElementVC   	       textTemplate;
	public kgFormCheckElementVC		checkTemplate;
	public kgFormRadioElementVC		radioTemplate;

	List<kgAFormElementVC> 	_instantiatedElements = new List<kgAFormElementVC>();
	
	override public void setup()
	{
		descriptionElement.text = entity.description;

		// The templates are scene objects used only for cloning, so they are hidden and never show
		// as fields.
		textlineTemplate.gameObject.SetActive(false);
		textTemplate.gameObject.SetActive(false);
		checkTemplate.gameObject.SetActive(false);
		radioTemplate.gameObject.SetActive(false);
		// Hiding every pooled view first marks them all as free for setupNewElement to reuse.
		foreach (kgAFormElementVC element in _instantiatedElements) {
			element.gameObject.SetActive(false);
		}
		foreach (kgIFormElement element in entity.elements) {
			// Types must match exactly, so subclasses or other element types get no view and are
			// skipped.
			if (element.GetType() == typeof(kgFormTextlineElement)) {
				setupNewElement(textlineTemplate, element);
			}else if (element.GetType() == typeof(kgFormTextElement)) {
				setupNewElement(textTemplate, element);
			}else if (element.GetType() == typeof(kgFormCheckElement)) {
				setupNewElement(checkTemplate, element);
			}else if (element.GetType() == typeof(kgFormRadioElement)) {
				setupNewElement(radioTemplate, element);
			}
		}
	}

	public void selectFirst(){
		// The first pooled view may belong to an earlier setup and may be inactive.
		if (_instantiatedElements.Count > 0) {
			_instantiatedElements[0].selectElement();
		}
	}

	/// <summary>
	/// Reuses the first inactive pooled view of the same view class. Example: moving from a page
	/// with one text line to a page with two reuses the existing view for the first field and
	/// clones the template for the second.
	/// </summary>
	private void setupNewElement( kgAFormElementVC elementTemplate, kgIFormElement elementEntity ){
		foreach (kgAFormElementVC element in _instantiatedElements) {
			if (element.gameObject.activeSelf == false && element.GetType() == elementTemplate.GetType()) {
				element.entity = elementEntity;
				element.gameObject.SetActive(true);
				return;
			}
		}//create new
		kgAFormElementVC inst = Instantiate(elementTemplate);
		// Passing false keeps the template's local layout instead of its world position.
		inst.transform.SetParent(childContainerElement, false);
		inst.entity = elementEntity;
		_instantiatedElements.Add(inst);
		inst.gameObject.SetActive(true);
	}
}
