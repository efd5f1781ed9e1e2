/*
 * After base setup, copies the element's character limit and number flag onto the input field,
 * which then accepts only integers when the flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgFormTextlineElementVC : kgAFormElementVC {

	public InputField inputField;

	override public void setup()
	{
		base.setup();
		if (inputField != null) {
			// entity must be a kgFormTextlineElement here, or the cast throws.
			inputField.characterLimit = ((kgFormTextlineElement) entity).textLength;
			inputField.contentType = ( ((kgFormTextlineElement) entity).isNumber == true ? InputField.ContentType.IntegerNumber : InputField.ContentType.Standard );
		}
	}
}
