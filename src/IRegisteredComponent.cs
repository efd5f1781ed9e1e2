/*
 * Lets a component report the base class type it must be registered under.
 */
using UnityEngine;
using System;

/// <summary>
/// Stellt sicher, dass eine Component von einer gewissen Basisklasse erbt. 
/// <see cref="kgGD.Register{T}(T)"/>
/// </summary>
public interface IRegisteredComponent {
    Type GetRegisteredComponentBaseClassType();
}
