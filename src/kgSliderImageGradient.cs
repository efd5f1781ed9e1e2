/*
 * Colours an image from a gradient at the slider's current value, updating on each value change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[RequireComponent(typeof(Slider))]
public class kgSliderImageGradient : MonoBehaviour {

    public Gradient gradient;
    public Image image;

    private Slider _slider;

    public void Awake()
    {
        this._slider = this.GetComponent<Slider>();
        this._slider.onValueChanged.AddListener(updateGradient);

        // Applies the starting value, because onValueChanged fires only on later changes. The
        // value is used directly as gradient time, so a 0..1 slider spans the whole gradient.
        this.updateGradient(this._slider.value);
    }

    public void updateGradient(float val)
    {
        image.color = gradient.Evaluate(val);
    }
}
