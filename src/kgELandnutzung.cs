/// <summary>
/// Enumeration für die verschiedenen Landnutzungsarten
/// </summary>
public enum kgELandnutzung {
	/// <summary>
	/// SIEDLUNG is declared first, so it has value 0 and is the default of an unset field.
	/// </summary>
	SIEDLUNG, 
	LWS, 
	WIESE, 
	WALD
}
