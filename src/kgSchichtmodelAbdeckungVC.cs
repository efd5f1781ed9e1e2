/*
 * Every frame, shows each layer sprite fully or hides it fully, depending on the model's coverage
 * value.
 */
using UnityEngine;

[RequireComponent(typeof(kgSchichtmodel))]
public class kgSchichtmodelAbdeckungVC : kgAComponentViewController<kgISchichtmodel> {

    public SpriteRenderer[] schichten;

    public kgSchichtmodelAbdeckungVC()
    {

    }

    // SETUP ON AWAKE
    public void Awake()
    {
        base.Awake();
        this.entity = GetComponent<kgSchichtmodel>();
    }

    // UPDATE EVERY FRAME
    public override void update(float dTime)
    {
        for (int i = 0; i < schichten.Length; i++)
        {
            // Layer i shows when i / count is at most the coverage. With four layers and coverage
            // 0.5, layers 0–2 show and layer 3 hides; coverage 0 still shows layer 0.
            if ((float)i / schichten.Length <= entity.abdeckung)
            {
                // Writes only when alpha differs, so the colour, reset to white, is not reassigned
                // every frame.
                if (schichten[i].color.a != 1.0f)
                    schichten[i].color = new Color(1, 1, 1, Mathf.Clamp01(1.0f));
            }
            else
            {
                if (schichten[i].color.a != 0f)
                    schichten[i].color = new Color(1, 1, 1, Mathf.Clamp01(0.0f));
            }
        }
    }
}
