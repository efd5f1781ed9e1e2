/*
 * Shows one layer sprite of the lab model only while the model's land use and river form both
 * equal the values set on this component. Visibility is recomputed on each of the model's two
 * change events, and update does nothing per frame.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class kgLabLayerVC : kgAComponentViewController<kgLabmodel> {

    public kgELandnutzung landnutzung;
    public kgEFlussform flussform;
    public float transitionDuration = 0.7f;

    private SpriteRenderer _myImage;

    // SETUP ON AWAKE
    public void Awake()
    {
        base.Awake();

        this._myImage = this.GetComponent<SpriteRenderer>();

        this.entity = entity;
        
    }

    // DO AFTER AWAKE
    public override void setup()
    {
        // Removing before adding keeps a single subscription even if setup runs more than once.
        this.entity.eFlussformChanged -= this.modelUpdated;
        this.entity.eFlussformChanged += this.modelUpdated;
        this.entity.eLandnutzungChanged -= this.modelUpdated;
        this.entity.eLandnutzungChanged += this.modelUpdated;

        // Applies the current model state right away, because the events fire only on later
        // changes.
        this.modelUpdated();
    }

    private void modelUpdated()
    {
        if (entity.landnutzung == this.landnutzung && entity.flussform == flussform)
            this._myImage.enabled = true;
        else
            this._myImage.enabled = false;
    }

    public override void update(float dTime)
    {
    }

}
