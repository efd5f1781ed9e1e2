/*
 * Keeps a localised label in step with labModel.landnutzung by switching its localisation ID
 * whenever the model value changes.
 */
using UnityEngine;

public class kgLabLandnutzungTextDisplay : MonoBehaviour {
	public kgLabmodel labModel;

	private kgLocaliseUIText _textComponent;
	/// <summary>
	/// Holds the last land use applied; the ID is changed only when the model differs from it.
	/// </summary>
	private kgELandnutzung _landnutzungsCache;

	public void Start () {
		// Requires a kgLocaliseUIText on the same GameObject.
		this._textComponent = this.GetComponent<kgLocaliseUIText>();
	}

	public void Update(){
		if(this.labModel != null){
			if(this.labModel.landnutzung != this._landnutzungsCache){
				this._landnutzungsCache = this.labModel.landnutzung;
				// Each of the four land uses maps to one lab_cat_1_* ID; any other value leaves
				// the label unchanged.
				switch(this._landnutzungsCache)
				{
				case kgELandnutzung.SIEDLUNG: 
					this._textComponent.changeID("lab_cat_1_1");
					break;
				case kgELandnutzung.LWS: 
					this._textComponent.changeID("lab_cat_1_2");
					break;
				case kgELandnutzung.WIESE: 
					this._textComponent.changeID("lab_cat_1_3");
					break;
				case kgELandnutzung.WALD: 
					this._textComponent.changeID("lab_cat_1_4");
					break;
					
				}
			}
		}
	}
}
