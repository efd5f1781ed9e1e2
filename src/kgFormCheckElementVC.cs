/*
 * Checkbox field: checked stores the description as the value, unchecked stores empty.
 */
using UnityEngine;

public class kgFormCheckElementVC : kgAFormElementVC 
{	
	public void valueChanged( bool newValue ){
		if (entity != null) {
			entity.elementValue = ( newValue ? entity.description : string.Empty);
		}
	}
}
