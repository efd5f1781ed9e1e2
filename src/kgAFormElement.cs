/// <summary>
/// Model of one form field. Its name and description are fixed at construction. Its string value
/// starts empty and is rewritten by the views, and page constraints compare against it.
/// </summary>
public abstract class kgAFormElement : kgIFormElement
{	
	private string _elementName = string.Empty;
	private string _description = string.Empty;
	private string _elementValue = string.Empty;
	
	public kgAFormElement( string myName, string myDescription ){
		_elementName = myName;
		_description = myDescription;
	}
	
	public string description
	{
		get { return _description; }
	}
	
	public string elementName
	{
		get { return _elementName; }
	}

	public string elementValue
	{
		get { return _elementValue; }
		set{_elementValue = value;}
	}
}
