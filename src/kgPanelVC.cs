/*
 * A panel with a toggle and an optional start state. When useDefaultBehaviour is set, Start hides
 * or shows the panel according to hiddenByDefault; otherwise its state is left as it is.
 */
using UnityEngine;

public class kgPanelVC : kgStandardPanel {

    public bool useDefaultBehaviour = true;
    public bool hiddenByDefault = true;

    public void Start()
    {
        if (this.useDefaultBehaviour)
        {
            if (this.hiddenByDefault)
                this.hide();
            else
                this.show();
        }
    }

    public void toggle()
    {
        if (this.isHidden())
            this.show();
        else
            this.hide();
    }
}
