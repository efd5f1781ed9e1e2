/// <summary>
/// A radio form element that only forwards its name and description to its base.
/// </summary>
public class kgFormRadioElement : kgAFormElement
{	
	public kgFormRadioElement( string myName, string myDescription ) : base (myName, myDescription)
	{
	}
}
