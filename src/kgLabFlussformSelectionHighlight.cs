/*
 * Each frame, enables this object's Image only while labModel.flussform equals the configured
 * flussForm; with no model assigned, the image keeps its current state.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgLabFlussformSelectionHighlight : MonoBehaviour {
	public kgLabmodel labModel;
	public kgEFlussform flussForm;
	
	private Image _highlightImage;
	
	public void Start(){
		// Needs an Image on the same GameObject; Update reads this reference each frame.
		this._highlightImage = this.GetComponent<Image>();
	}
	
	public void Update(){
		if(this.labModel != null){ 
			if(this.labModel.flussform == this.flussForm){ this._highlightImage.enabled = true; }
			else{ this._highlightImage.enabled = false; }
		}
	}
}
