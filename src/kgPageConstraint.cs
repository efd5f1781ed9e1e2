/// <summary>
/// Passes when some field on any page of the form has exactly this name and value, so all pages are
/// scanned. Example: a checked checkbox named q1 with description Yes satisfies ("q1","Yes").
/// </summary>
public class kgPageConstraint : kgIPageConstraint
{	
	private string _elementName = string.Empty;
	private string _elementValue = string.Empty;

	public kgPageConstraint( string elementName, string elementValue ){
		_elementName = elementName;
		_elementValue = elementValue;
	}

	public bool evaluate( kgIForm form ){
		foreach (kgIFormPage page in form.pages) {
			foreach (kgIFormElement element in page.elements) {
				if (element.elementName == _elementName && element.elementValue == _elementValue) {
					return true;
				}
			}
		}
		return false;
	}
}
