/*
 * Root game object that is kept across scene loads. It supplies the kgAGame base with its first
 * state (kgLoadState), settings and localisation. It shows the preloader panel only while in
 * kgLoadState.
 */
using UnityEngine;

public class kgGrundwasserApp : kgAGame {
	public kgPanelVC preloader;

	public void Awake(){
		DontDestroyOnLoad(this.gameObject);
		base.Awake();
		// Removing before adding avoids a duplicate handler if Awake runs again on this object.
		this.eStateChanged -= this.gameStateChangedHandler;
		this.eStateChanged += this.gameStateChangedHandler;
	}

	protected override kgAGame getGameInstance() { return this; }
	protected override kgAGameState getFirstState() { return new kgLoadState(); }
	protected override kgASettings getSettingsInstance() { return new kgGrundwasserAppSettings(); }
	protected override kgALocalisation getLocalisationInstance() { return new kgGrundwasserAppLocalisation(); }

	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgLoadState)){
			this.preloader.show();
		}
		else{
			this.preloader.hide();
		}
	}
}
