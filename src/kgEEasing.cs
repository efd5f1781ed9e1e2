/// <summary>
/// Names easing curves, each with a fixed integer value from 0 to 6.
/// </summary>
public enum kgEEasing {
    SMOOTHSTEP = 0, 
    SQUARED = 1, 
    QUBIC = 2, 
    INV_SQAURED = 3, 
    SIN = 4, 
    LINEAR = 5, 
    BERP = 6
}
