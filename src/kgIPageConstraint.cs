/// <summary>
/// Interface für ein <see cref="kgIPageConstraint"/>, mit den Bedingungen festgelegt werden können, um einen <see cref="kgIFormPage"/> zu verlassen. 
/// </summary>
public interface kgIPageConstraint {

	/// <summary>
	/// Wertet dieses <see cref="kgIPageConstraint"/> aus unter Angabe des <see cref="kgIForm"/>, das geprüft werden soll. 
	/// </summary>
	/// <param name="form">zu prüfender <see cref="kgIForm"/></param>
	/// <returns>true, falls die Bedingungen ausgewertet werden, false sonst</returns>
	bool evaluate(kgIForm form);

}
