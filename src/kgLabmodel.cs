/*
 * Holds the lab's inputs: river form, land use, and four sliders (temperature, precipitation,
 * river water, drinking water). The sliders are stored as fractions from 0 to 1, together with the
 * min and max each fraction maps to. Only river form and land use announce changes through events;
 * the other values are plain fields that kgLabmodelWasserspiegelVC polls every frame. That
 * controller also uses the groundwater bounds and temperature thresholds to clamp and grade its
 * result.
 */
using UnityEngine;

public class kgLabmodel : MonoBehaviour, kgILabmodel {

    /// <summary>
    /// Lower ends of each range; a stored fraction of 0 maps to these.
    /// </summary>
    private float _temperaturMin = 0f;
    private float _niederschlagMin = 0f;
    private float _flusswasserMin = 0f;
    private float _trinkwasserMin = 0f;
    private float _grundwasserMin = 0f;
    
    private kgEFlussform _flussform = kgEFlussform.KANAL;
    private kgELandnutzung _landnutzung = kgELandnutzung.LWS;

    /// <summary>
    /// These are fractions in 0..1, not physical values. 0.5 puts each input midway in its range,
    /// e.g. precipitation 0.5 maps to 1500 with the default 0..3000.
    /// </summary>
    private float _temperatur = 0.5f;
    private float _regenmenge = 0.5f;
    private float _flusswasser = 0.5f;
    private float _trinkwasser = 0.5f;

    /// <summary>
    /// Upper ends; a fraction of 1 maps to these. grundwasserMax must stay above grundwasserMin,
    /// because the view controller divides by their difference.
    /// </summary>
    private float _temperaturMax = 30f;
    private float _niederschlagMax = 3000f;
    private float _flusswasserMax = 1f;
    private float _trinkwasserMax = 1f;
    private float _grundwasserMax = 2.5f;

	/// <summary>
	/// Read as two ascending limits at indices 0 and 1, so the array needs at least two entries.
	/// </summary>
	private float[] _temperaturThresholds = new float[]{20f, 25f};

    /// <summary>
    /// Starts with an empty delegate, so raising the event needs no null check even with no
    /// listeners.
    /// </summary>
    public event CallBackDelegate eFlussformChanged = delegate { };
    public event CallBackDelegate eLandnutzungChanged = delegate { };

    public kgEFlussform flussform
    {
        get { return this._flussform; }
        // Raised on every assignment, even when the value is unchanged.
        set { this._flussform = value; this.eFlussformChanged(); }
    }
    public kgELandnutzung landnutzung
    {
        get { return this._landnutzung; }
        set { this._landnutzung = value; this.eLandnutzungChanged(); }
    }
    public float temperatur
    {
        get { return this._temperatur; }
        set { this._temperatur = value; }
    }
    public float niederschlag
    {
        get { return this._regenmenge; }
        set { this._regenmenge = value; }
    }
    public float flusswasser
    {
        get { return this._flusswasser; }
        set { this._flusswasser = value; }
    }
    public float trinkwasser
    {
        get { return this._trinkwasser; }
        set { this._trinkwasser = value; }
    }
    public float temperaturMin
    {
        get { return this._temperaturMin; }
        set { this._temperaturMin = value; }
    }
    public float temperaturMax
    {
        get { return this._temperaturMax; }
        set { this._temperaturMax = value; }
    }
    public float niederschlagMin
    {
        get { return this._niederschlagMin; }
        set { this._niederschlagMin = value; }
    }
    public float niederschlagMax
    {
        get { return this._niederschlagMax; }
        set { this._niederschlagMax = value; }
    }
    public float flusswasserMin
    {
        get { return this._flusswasserMin; }
        set { this._flusswasserMin = value; }
    }
    public float flusswasserMax
    {
        get { return this._flusswasserMax; }
        set { this._flusswasserMax = value; }
    }
    public float trinkwasserMin
    {
        get { return this._trinkwasserMin; }
        set { this._trinkwasserMin = value; }
    }
    public float trinkwasserMax
    {
        get { return this._trinkwasserMax; }
        set { this._trinkwasserMax = value; }
    }
    public float[] temperaturThresholds
    {
        get { return this._temperaturThresholds; }
        set { this._temperaturThresholds = value; }
    }
    public float grundwasserMin
    {
        get { return this._grundwasserMin; }
        set { this._grundwasserMin = value; }
    }
    public float grundwasserMax
    {
        get { return this._grundwasserMax; }
        set { this._grundwasserMax = value; }
    }
}
