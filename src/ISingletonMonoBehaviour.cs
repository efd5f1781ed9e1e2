using UnityEngine;

/// <summary>
/// Marker für SingletonMonoBehaviours. 
/// </summary>
internal interface ISingletonMonoBehaviour {

    /// <summary>
    /// Liefert wahr wenn dieses Objekt für einen Singleton verwendet wird. 
    /// </summary>
    bool isSingletonObject { get; }
}
