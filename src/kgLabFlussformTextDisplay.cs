/*
 * Keeps a localised label in step with labModel.flussform by switching its localisation ID
 * whenever the model value changes.
 */
using UnityEngine;

public class kgLabFlussformTextDisplay : MonoBehaviour {
	public kgLabmodel labModel;
	
	private kgLocaliseUIText _textComponent;
	/// <summary>
	/// Holds the last value applied; only a difference from it leads to a changeID call.
	/// </summary>
	private kgEFlussform _flussformCache;
	
	public void Start () {
		// Requires a kgLocaliseUIText on the same GameObject.
		this._textComponent = this.GetComponent<kgLocaliseUIText>();
	}
	
	public void Update(){
		if(this.labModel != null){
			if(this.labModel.flussform != this._flussformCache){
				this._flussformCache = this.labModel.flussform;
				// Each of the four river forms maps to one lab_cat_2_* ID; any other value leaves
				// the label unchanged.
				switch(this._flussformCache){
				case kgEFlussform.VERZWEIGT: 
					this._textComponent.changeID("lab_cat_2_1");
					break;
				case kgEFlussform.MAEANDER: 
					this._textComponent.changeID("lab_cat_2_2");
					break;
				case kgEFlussform.KANAL: 
					this._textComponent.changeID("lab_cat_2_3");
					break;
				case kgEFlussform.SEITENKANAL: 
					this._textComponent.changeID("lab_cat_2_4");
					break;
				
				}
			}
		}
	}
}
