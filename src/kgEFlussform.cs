/// <summary>
/// Enum das die Flussformen (VERZWEIGT/MAEANDER/KANAL) darstellt. 
/// </summary>
public enum kgEFlussform {
	/// <summary>
	/// VERZWEIGT is declared first, so it has value 0 and is the default of an unset field.
	/// </summary>
	VERZWEIGT, 
	MAEANDER, 
	KANAL, 
	SEITENKANAL
}
