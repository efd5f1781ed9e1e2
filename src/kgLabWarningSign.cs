/*
 * Turns a warning object on or off from the water model. A flood warning fires when the river
 * level is above flussWasserFloodPercent, and a drought warning when the groundwater level is
 * below grundWasserDroughtPercent. Each check has its own flag. Both levels are cached and
 * re-evaluated only when they change. When one condition ends, the other's cached result can keep
 * the sign on.
 */
using UnityEngine;

public class kgLabWarningSign : MonoBehaviour {
	public kgWasserspiegelmodel wasserModel;
	public GameObject targetWarningGO;
	
	public bool warnFlood;
	public bool warnDrought;
	
	private float _flussWasserCache;
	private float _grundWasserCache;
	
	/// <summary>
	/// Thresholds on the model's level values: flood above 0.68, drought below 0.4.
	/// </summary>
	public float flussWasserFloodPercent = 0.68f;
	public float grundWasserDroughtPercent = 0.4f;
	
	public void Update () {
		if(this.wasserModel != null){
			if(this.warnFlood){
				if(this.wasserModel.flusswasserspiegel != this._flussWasserCache){
					this._flussWasserCache = this.wasserModel.flusswasserspiegel;
					if(this._flussWasserCache > this.flussWasserFloodPercent){
						this.targetWarningGO.SetActive(true);
					}
					else{
						// For example, when the river falls to 0.5 while the cached groundwater is
						// 0.3 and warnDrought is set, the sign stays on.
						this.targetWarningGO.SetActive(this.warnDrought && this._grundWasserCache < this.grundWasserDroughtPercent);
					}
				}
			}
			if(this.warnDrought){
				if(this.wasserModel.grundwasserspiegel != this._grundWasserCache){
					this._grundWasserCache = this.wasserModel.grundwasserspiegel;
					if(this._grundWasserCache < this.grundWasserDroughtPercent){
						this.targetWarningGO.SetActive(true);
					}
					else{
						// Mirrors the flood branch: the end of a drought keeps the sign on only if
						// the cached river level still signals a flood.
						this.targetWarningGO.SetActive(this.warnFlood && this._flussWasserCache > this.flussWasserFloodPercent);
					}
				}
			}
		}
	}
}
