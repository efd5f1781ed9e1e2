/*
 * Shows the model's precipitation, stored as a fraction, scaled into the range niederschlagMin to
 * niederschlagMax, rounded and followed by "mm".
 */
using UnityEngine;
using UnityEngine.UI;

public class kgLabNiederschlagDisplay : MonoBehaviour {
	public kgLabmodel labModel;
	public Text guiTextComponent;
	
	private float _niederschlagCache;

	public void Start () {
		if(this.guiTextComponent == null) { this.guiTextComponent = gameObject.GetComponent<Text>(); }
	}

	public void Update () {
		if(this.guiTextComponent != null){
			// The text is rebuilt only when the fraction changes.
			if(this.labModel.niederschlag != this._niederschlagCache)
			{
				this._niederschlagCache = this.labModel.niederschlag;
				// With min 500, max 1500 and fraction 0.25, this gives 1000*0.25+500 = 750mm.
				this.guiTextComponent.text = Mathf.Round((this.labModel.niederschlagMax - this.labModel.niederschlagMin)*this._niederschlagCache + this.labModel.niederschlagMin)+"mm";
			}
		}
	}
}
