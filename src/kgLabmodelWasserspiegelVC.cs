/*
 * Turns the lab model's inputs into water levels every frame. Each stored fraction is mapped back
 * to its min..max range. The code then multiplies factors for river form, land use (scaled by
 * precipitation and lowered by temperature), drinking water and river water, and clamps the
 * product to the groundwater range. The river level is passed through unchanged, and the
 * groundwater level is written as a fraction of its range into the assigned kgWasserspiegelmodel.
 */
using UnityEngine;

[RequireComponent(typeof(kgLabmodel))]
public class kgLabmodelWasserspiegelVC : kgAComponentViewController<kgILabmodel> {

    public kgWasserspiegelmodel wasserspiegelmodel;

    /// <summary>
    /// Kept as fields across frames, so an enum value no switch case matches keeps the previous
    /// frame's factor (0 before any match).
    /// </summary>
    private float _flusstypFactor;
    private float _landnutzungFactor;
    private float _trinkwasserFactor;
    private float _flusswasserFactor;
    private float _grundwasser;

    public kgLabmodelWasserspiegelVC()
    {

    }

    // SETUP ON AWAKE
    public void Awake()
    {
        base.Awake();
        this.entity = GetComponent<kgLabmodel>();
    }

    // UPDATE EVERY FRAME
    public override void update(float dTime)
    {
        wasserspiegelmodel.flusswasserspiegel = entity.flusswasser;

        // With the defaults, precipitation 0.5 gives 1500 and temperature 0.5 gives 15, while
        // river and drinking water 0.5 stay 0.5.
        float niederschlagValue = entity.niederschlag * (entity.niederschlagMax - entity.niederschlagMin) + entity.niederschlagMin;
        float temperaturValue = entity.temperatur * (entity.temperaturMax - entity.temperaturMin) + entity.temperaturMin;
        float flusswasserValue = entity.flusswasser * (entity.flusswasserMax - entity.flusswasserMin) + entity.flusswasserMin;
        float trinkwasserValue = entity.trinkwasser * (entity.trinkwasserMax - entity.trinkwasserMin) + entity.trinkwasserMin;

        switch (entity.flussform)
        {
            case kgEFlussform.VERZWEIGT:
                _flusstypFactor = 1.1f;
                break;

            case kgEFlussform.MAEANDER:
                _flusstypFactor = 1.0f;
                break;

            case kgEFlussform.KANAL:
                _flusstypFactor = 0.8f;
                break;

            case kgEFlussform.SEITENKANAL:
                _flusstypFactor = 0.9f;
                break;
        }

        switch (entity.landnutzung)
        {
            case kgELandnutzung.LWS:
                _landnutzungFactor = 0.0008f * niederschlagValue;
                break;
            case kgELandnutzung.WIESE:
                _landnutzungFactor = 0.0007f * niederschlagValue;
                break;
            case kgELandnutzung.WALD:
                _landnutzungFactor = 0.0005f * niederschlagValue;
                break;
            case kgELandnutzung.SIEDLUNG:
                _landnutzungFactor = 0.0004f * niederschlagValue;
                break;
        }

        // The higher threshold is checked first, so at most one reduction applies. Above 25
        // subtracts 0.2, above 20 subtracts 0.1, and otherwise nothing is subtracted.
        if (temperaturValue > entity.temperaturThresholds[1])
        {
            _landnutzungFactor -= 0.2f;
        }
        else if (temperaturValue > entity.temperaturThresholds[0])
        {
            _landnutzungFactor -= 0.1f;
        }

        // Falls from 1 at no drinking-water use to 0.75 at 1; the default 0.5 gives 0.875.
        _trinkwasserFactor = -0.25f * trinkwasserValue + 1.0f;

        // Rises from 0.2 at 0 to 1.0 at 1; the default 0.5 gives 0.6.
        _flusswasserFactor = 0.8f * flusswasserValue + 0.2f;

        // With the defaults: 0.8 (KANAL) × 1.2 (LWS, 0.0008 × 1500) × 0.875 × 0.6 = 0.504, which
        // lies inside 0..2.5.
        _grundwasser = Mathf.Clamp(_flusstypFactor * _landnutzungFactor * _trinkwasserFactor * _flusswasserFactor, entity.grundwasserMin, entity.grundwasserMax);

        // Rescales to 0..1, e.g. 0.504 / 2.5 = 0.2016. This needs grundwasserMax greater than
        // grundwasserMin.
        wasserspiegelmodel.grundwasserspiegel = (_grundwasser - entity.grundwasserMin) / (entity.grundwasserMax - entity.grundwasserMin);
    }
}
