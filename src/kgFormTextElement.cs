/// <summary>
/// Holds a text field's character limit and number-only flag, both fixed at construction; the
/// defaults are 320 characters and free text.
/// </summary>
public class kgFormTextElement : kgAFormElement
{	
	private int _textLength = 320;
	private bool _isNumber = false;
	
	public kgFormTextElement( string myName, string myDescription, int myTextLength = 320, bool myIsNumber = false ) : base (myName, myDescription)
	{
		_textLength = myTextLength;
		_isNumber = myIsNumber;
	}
	
	public bool isNumber
	{
		get{return _isNumber;}
	}
	
	public int textLength
	{
		get{return _textLength;}
	}
}
