/// <summary>
/// Interface für die Beschreibung der Eigenschaften eines Formular-Elements (<see cref="kgIFormPage"/>)
/// </summary>
public interface kgIFormElement {

	/// <summary>
	/// Liefert die Beschreibung dieses <see cref="kgIFormElement"/> zurück. 
	/// </summary>
	string description { get; }

	/// <summary>
	/// Liefert/Setzt den Wert dieses Formularelements. 
	/// </summary>
	string elementValue { get; set; }

	/// <summary>
	/// Identifying name of the element, kept apart from its description text and its stored
	/// elementValue.
	/// </summary>
	string elementName { get; }


}
