/*
 * Imprint screen, visible only in kgImpressumState; its buttons jump straight to chapter selection
 * or the lab, with no exit behaviour.
 */
using UnityEngine;

public class kgImpressum : kgAScreenViewController {
	public void clickChapterSelection(){
		this.entity.changeState(new kgChapterSelectionState());
	}

	public void clickLab(){
		this.entity.changeState(new kgLabState());
	}

	/// <summary>
	/// Subscribes once, then applies the current state immediately so the screen starts with the
	/// right visibility.
	/// </summary>
	public override void setup(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		this.entity.eStateChanged += this.gameStateChangedHandler;
		this.gameStateChangedHandler(kgAGame.instance.state);
	}
	
	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgImpressumState)){
			this.show();
		}
		else{
			this.hide();
		}
	}
	
	public void OnDestroy(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		base.OnDestroy();
	}
}
