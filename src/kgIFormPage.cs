/// <summary>
/// Interface für eine beliebige Seite eines Formulars (<see cref="kgIForm"/>). 
/// </summary>
public interface kgIFormPage {

	/// <summary>
	/// Liefert eine Beschreibung dieser <see cref="kgIFormPage"/> zurück. 
	/// </summary>
	string description { get; }

	/// <summary>
	/// Liefert alle <see cref="kgIFormElement"/> dieser <see cref="kgIFormPage"/> zurück. 
	/// </summary>
	kgIFormElement[] elements { get; }

	/// <summary>
	/// Liefert alle <see cref="kgIPageConstraint"/> dieser <see cref="kgIFormPage"/> zurück. Diese Bedingungen defnieren, ob die <see cref="kgIFormPage"/> verlässt werden kann (also
	/// vorwärts geschritten wird). 
	/// </summary>
	kgIPageConstraint[] constraints { get; }

}
