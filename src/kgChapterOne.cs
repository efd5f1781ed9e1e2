/*
 * Screen controller that is visible only while the game is in kgChapterOneState; its button
 * switches straight to kgChapterTwoState, without an exit behaviour.
 */
using UnityEngine;

public class kgChapterOne : kgAScreenViewController {
	public void clickNextChapter(){
		this.entity.changeState(new kgChapterTwoState());
	}

	public override void setup(){
		// Removing before adding keeps a single subscription if setup runs more than once; the
		// current state is then applied at once.
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		this.entity.eStateChanged += this.gameStateChangedHandler;
		this.gameStateChangedHandler(kgAGame.instance.state);
	}
	
	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgChapterOneState)){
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
