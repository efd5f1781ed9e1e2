/*
 * Each frame, enables this object's Image only while labModel.landnutzung equals the configured
 * land use; with no model assigned, the image keeps its state.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgLabLandnutzungSelectionHighlight : MonoBehaviour {
	public kgLabmodel labModel;
	public kgELandnutzung landnutzung;

	private Image _highlightImage;
	
	public void Start(){
		// Requires an Image component on the same GameObject.
		this._highlightImage = this.GetComponent<Image>();
	}
	
	public void Update(){
		if(this.labModel != null){
			if(this.labModel.landnutzung == this.landnutzung){
				this._highlightImage.enabled = true;
			}
			else{
				this._highlightImage.enabled = false;
			}
		}
	}
}
