/*
 * Chapter three screen, visible only in kgChapterThreeState. Each frame its info panels follow the
 * water-level model: gaining stream shows exfiltration, and losing, disconnected or bank-storage
 * streams show infiltration. DROUGHT shows the drought panel, while FLOOD or a set flood flag
 * shows the flood panel. A cached state limits panel switching to real changes. One button toggles
 * an extra info panel, and the next-chapter button plays an exit behaviour before switching to
 * kgLabState.
 */
using UnityEngine;
using UnityEngine.UI;

public class kgChapterThree : kgAScreenViewController {
	public kgWasserspiegelmodel wasserspiegelModel;

	public kgPanelVC panelExfiltration;
	public kgPanelVC panelInfiltration;
	public kgPanelVC panelTrockenheit;
	public kgPanelVC panelHochwasser;
	public kgPanelVC containerExfiltrationWusstestDu;
	public kgPanelVC panelExfiltrationWusstestDu;

	public kgBehaviourTreeVC bhvExitToLab;

	/// <summary>
	/// Starts as NONE, so the first update with any other model state runs the switch.
	/// </summary>
	private kgEWasserspiegelState _wasserspiegelStateCache = kgEWasserspiegelState.NONE;
	
	public override void setup(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		this.entity.eStateChanged += this.gameStateChangedHandler;
		this.gameStateChangedHandler(kgAGame.instance.state);
		// The extra info panel starts hidden each time setup runs.
		this.panelExfiltrationWusstestDu.hide();
	}
	
	public override void update(float dTime) {
		if(!this.wasserspiegelModel.flood){
			// A visible flood panel also forces this branch: the flood flag shows that panel
			// without updating the cache, so after the flag clears the panels are reset even when
			// the state matches the cache.
			if(this._wasserspiegelStateCache != this.wasserspiegelModel.wasserspiegelState || !this.panelHochwasser.isHidden()){
				switch(this.wasserspiegelModel.wasserspiegelState){
				case kgEWasserspiegelState.GAININGSTREAM: 
					this.panelExfiltration.show(); 
					this.panelInfiltration.hide();
					this.panelTrockenheit.hide();
					this.panelHochwasser.hide();
					this.containerExfiltrationWusstestDu.show();
					break;
				case kgEWasserspiegelState.LOSINGSTREAM: 
				case kgEWasserspiegelState.DISCONNECTEDSTREAM: 
				case kgEWasserspiegelState.BANKSTORAGE: 
					this.panelInfiltration.show();
					this.panelExfiltration.hide();
					this.panelTrockenheit.hide();
					this.panelHochwasser.hide();
					this.containerExfiltrationWusstestDu.hide();
					break;
				// A dry river shows none of the panels.
				case kgEWasserspiegelState.DRYRIVER: 
					this.panelInfiltration.hide();
					this.panelExfiltration.hide();
					this.panelTrockenheit.hide();
					this.panelHochwasser.hide();
					this.containerExfiltrationWusstestDu.hide();
					break;
				case kgEWasserspiegelState.DROUGHT: 
					this.panelExfiltration.hide();
					this.panelInfiltration.hide();
					this.panelTrockenheit.show();
					this.panelHochwasser.hide();
					this.containerExfiltrationWusstestDu.hide();
					break;
				case kgEWasserspiegelState.FLOOD: 
					this.panelInfiltration.hide();
					this.panelTrockenheit.hide();
					this.panelExfiltration.hide();
					this.panelHochwasser.show();
					this.containerExfiltrationWusstestDu.hide();
					break;
				}
				this._wasserspiegelStateCache = this.wasserspiegelModel.wasserspiegelState;
			}
		}
		// The flood flag overrides the state-based panels, and the isHidden check makes this run
		// once each time the flood panel is hidden.
		if(this.wasserspiegelModel.flood && this.panelHochwasser.isHidden()){
			this.panelInfiltration.hide();
			this.panelTrockenheit.hide();
			this.panelExfiltration.hide();
			this.panelHochwasser.show();
			this.containerExfiltrationWusstestDu.hide();
		}
	}

	/// <summary>
	/// Toggles the extra panel; containerExfiltrationWusstestDu is shown only for a gaining stream.
	/// </summary>
	public void clickedExfiltrationWusstestDuButton(){
		if(this.panelExfiltrationWusstestDu.isHidden()){
			this.panelExfiltrationWusstestDu.show();
		}
		else{
			this.panelExfiltrationWusstestDu.hide();
		}
	}	
	
	public void clickNextChapter(){
		// Removing before adding prevents a double subscription on repeated clicks.
		this.bhvExitToLab.eBehaviourFinished -= this.exitToLabFinishedHandler;
		this.bhvExitToLab.eBehaviourFinished += this.exitToLabFinishedHandler;
		this.bhvExitToLab.startBehaviour();
	}
	
	private void exitToLabFinishedHandler(kgANode n){
		this.entity.changeState(new kgLabState());
	}
	
	public void OnDestroy(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		base.OnDestroy();
	}
	
	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgChapterThreeState)){
			this.show();
		}
		else{
			this.hide();
		}
	}
}
