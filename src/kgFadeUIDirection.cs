/*
 * Direction of a UI fade, either in or out.
 */
using UnityEngine;

/// <summary>
/// Fade-Parameter
/// </summary>
public enum kgFadeUIDirection {
    IN,
    OUT
}
