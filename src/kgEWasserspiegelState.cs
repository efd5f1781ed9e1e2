/// <summary>
/// Zustände des Wasserspiegels
/// </summary>
public enum kgEWasserspiegelState {
    GAININGSTREAM,
    LOSINGSTREAM,
    DISCONNECTEDSTREAM,
    BANKSTORAGE,
    DROUGHT,
    FLOOD,
    DRYRIVER,
    /// <summary>
    /// NONE is declared last, so it is not the default; an unset field reads GAININGSTREAM.
    /// </summary>
    NONE
}
