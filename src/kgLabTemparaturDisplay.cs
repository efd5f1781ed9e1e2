/*
 * Shows the model's temperature, stored as a fraction, scaled into the range temperaturMin to
 * temperaturMax, rounded and followed by "°C".
 */
using UnityEngine;
using UnityEngine.UI;

public class kgLabTemparaturDisplay : MonoBehaviour {
	public kgLabmodel labModel;
	public Text guiTextComponent;

	private float _temparaturCache;
	
	public void Start () {
		if(this.guiTextComponent == null) { this.guiTextComponent = gameObject.GetComponent<Text>(); }
	}
	
	public void Update () {
		if(this.guiTextComponent != null){
			// The label is rewritten only when the fraction changes.
			if(this.labModel.temperatur != this._temparaturCache)
			{
				this._temparaturCache = this.labModel.temperatur;
				// With min -5, max 25 and fraction 0.5, this gives 30*0.5-5 = 10°C.
				this.guiTextComponent.text = Mathf.Round((this.labModel.temperaturMax - this.labModel.temperaturMin)*this._temparaturCache + this.labModel.temperaturMin)+"°C";
			}
		}
	}
}
