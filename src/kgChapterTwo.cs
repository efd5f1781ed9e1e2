/*
 * Chapter two screen, visible only in kgChapterTwoState; its next button plays an exit behaviour
 * and switches to kgChapterThreeState only after that behaviour finishes.
 */
using UnityEngine;

public class kgChapterTwo : kgAScreenViewController {
	public kgBehaviourTreeVC bhvExitToChapThree;

	public void clickNextChapter(){
		// Removing before adding keeps a single handler, so repeated clicks change state once per
		// finish.
		this.bhvExitToChapThree.eBehaviourFinished -= this.exitToChapThreeFinished;
		this.bhvExitToChapThree.eBehaviourFinished += this.exitToChapThreeFinished;
		this.bhvExitToChapThree.startBehaviour();
	}

	private void exitToChapThreeFinished(kgANode n){
		this.entity.changeState(new kgChapterThreeState());
	}
	
	/// <summary>
	/// Applies the current state right after subscribing, so visibility is correct before any
	/// change event arrives.
	/// </summary>
	public override void setup(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		this.entity.eStateChanged += this.gameStateChangedHandler;
		this.gameStateChangedHandler(kgAGame.instance.state);
	}

	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgChapterTwoState)){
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
