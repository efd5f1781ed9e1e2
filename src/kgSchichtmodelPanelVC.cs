/*
 * Shows a panel only while the model's coverage lies in a window of width showWhile centred on
 * showAt.
 */
using UnityEngine;

[RequireComponent(typeof(kgSchichtmodel))]
public class kgSchichtmodelPanelVC : kgAComponentViewController<kgISchichtmodel> {

    public kgPanelVC panel;
    public float showAt;
    public float showWhile = 0.2f;

    public kgSchichtmodelPanelVC()
    {

    }

    public void Awake()
    {
        base.Awake();
        this.entity = GetComponent<kgSchichtmodel>();
        // The panel starts hidden, and it must be assigned before Awake runs.
        this.panel.hide();
    }

    public override void update(float dTime)
    {
        // The bounds are open: showAt 0.5 and showWhile 0.2 show the panel for 0.4 < coverage <
        // 0.6, and hide it at exactly 0.4 or 0.6.
        if (showAt - showWhile / 2f < entity.abdeckung && entity.abdeckung < showAt + showWhile / 2f)
        {
            if(this.panel.isHidden())
                this.panel.show();
        }
        else
        {
            if(!this.panel.isHidden())
                this.panel.hide();
        }
    }
}
