/// <summary>
/// A form element that only passes its name and description to kgAFormElement.
/// </summary>
public class kgFormCheckElement : kgAFormElement
{	
	public kgFormCheckElement( string myName, string myDescription ) : base (myName, myDescription)
	{
	}
}
