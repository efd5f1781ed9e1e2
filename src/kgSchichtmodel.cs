/*
 * Stores the layer coverage fraction, starting at 1, which the Schichtmodel view controllers read
 * each frame.
 */
using UnityEngine;

public class kgSchichtmodel : MonoBehaviour, kgISchichtmodel {

    private float _abdeckung = 1;

    public float abdeckung {
        get { return this._abdeckung; }
        set { this._abdeckung = value; }
    }
}
