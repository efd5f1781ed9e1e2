/*
 * Holds the shared water state: river and groundwater levels as fractions from 0 to 1 (default
 * 0.5), the current water-level state and a flood flag. kgLabmodelWasserspiegelVC writes the
 * groundwater and river levels. kgWasserspiegelmodelWasserhoeheVC reads both levels and writes the
 * state and the flag.
 */
using UnityEngine;

public class kgWasserspiegelmodel : MonoBehaviour, kgIWasserspiegelmodel {

    private float _flusswasserspiegel = 0.5f;
    private float _grundwasserspiegel = 0.5f;
    private kgEWasserspiegelState _wasserspiegelstate = kgEWasserspiegelState.NONE;
    private bool _flood;

    public float flusswasserspiegel
    {
        get { return this._flusswasserspiegel; }
        set { this._flusswasserspiegel = value; }
    }
    public float grundwasserspiegel
    {
        get { return this._grundwasserspiegel; }
        set { this._grundwasserspiegel = value; }
    }
    public kgEWasserspiegelState wasserspiegelState
    {
        get { return this._wasserspiegelstate; }
        set { this._wasserspiegelstate = value; }
    }
    public bool flood
    {
        get { return this._flood; }
        set { this._flood = value; }
    }
}
