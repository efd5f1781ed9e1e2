/*
 * Model of one form page. It holds the description text, the fields, and the constraints kgFormVC
 * evaluates to decide whether the page is shown.
 */
using UnityEngine;

public class kgFormPage : kgIFormPage 
{	
	private string _description = string.Empty;
	private kgIFormElement[] _elements = new kgIFormElement[0];
	private kgIPageConstraint[] _constraints = new kgIPageConstraint[0];

	public kgFormPage( string myDescription, kgIFormElement[] myElements, kgIPageConstraint[] myConstraints = null )
	{
		_description = myDescription;
		_elements = myElements;
		// Null becomes an empty array. A page with no constraints always passes kgFormVC's page
		// checks.
		_constraints = ( myConstraints != null ? myConstraints : new kgIPageConstraint[0]);
	}
	
	public string description
	{
		get{return _description;}
	}
	
	public kgIFormElement[] elements
	{
		get{return _elements;}
	}
	
	public kgIPageConstraint[] constraints
	{
		get{return _constraints;}
	}
}
