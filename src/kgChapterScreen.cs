/*
 * Chapter selection screen, visible only in kgChapterSelectionState. Each button starts its exit
 * behaviour tree, and the matching state change happens only when that tree raises
 * eBehaviourFinished. The handlers send play to chapter one, two or three, or back to the start
 * screen.
 */
using UnityEngine;

public class kgChapterScreen : kgAScreenViewController {
	public kgBehaviourTreeVC bhvExitToChapOne;
	public kgBehaviourTreeVC bhvExitToChapTwo;
	public kgBehaviourTreeVC bhvExitToChapThree;

	public kgBehaviourTreeVC bhvExitToBack;

	public void clickChapterOne(){
		// Removing the handler before adding it keeps a single subscription when the button is
		// clicked again, so each finish changes state once.
		this.bhvExitToChapOne.eBehaviourFinished -= this.exitToChapOneHandler;
		this.bhvExitToChapOne.eBehaviourFinished += this.exitToChapOneHandler;
		this.bhvExitToChapOne.startBehaviour();
	}
	
	/// <summary>
	/// The finished node is ignored; only the completion matters.
	/// </summary>
	private void exitToChapOneHandler(kgANode n){
		this.entity.changeState(new kgChapterOneState());
	}
	
	public void clickChapterTwo(){
		this.bhvExitToChapTwo.eBehaviourFinished -= this.exitToChapTwoHandler;
		this.bhvExitToChapTwo.eBehaviourFinished += this.exitToChapTwoHandler;
		this.bhvExitToChapTwo.startBehaviour();
	}
	
	private void exitToChapTwoHandler(kgANode n){
		this.entity.changeState(new kgChapterTwoState());
	}
	
	public void clickChapterThree(){
		this.bhvExitToChapThree.eBehaviourFinished -= this.exitToChapThreeHandler;
		this.bhvExitToChapThree.eBehaviourFinished += this.exitToChapThreeHandler;
		this.bhvExitToChapThree.startBehaviour();
	}
	
	private void exitToChapThreeHandler(kgANode n){
		this.entity.changeState(new kgChapterThreeState());
	}

	public void clickBack(){
		this.bhvExitToBack.eBehaviourFinished -= this.exitToBackHandler;
		this.bhvExitToBack.eBehaviourFinished += this.exitToBackHandler;
		this.bhvExitToBack.startBehaviour();
	}

	private void exitToBackHandler(kgANode n){
		this.entity.changeState(new kgStartScreenState());
	}

	/// <summary>
	/// Subscribes without duplicates, then shows or hides at once for the current state, so the
	/// screen does not wait for the next change.
	/// </summary>
	public override void setup(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		this.entity.eStateChanged += this.gameStateChangedHandler;
		this.gameStateChangedHandler(kgAGame.instance.state);
	}

	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgChapterSelectionState)){
			this.show();
		}
		else{
			this.hide();
		}
	}
	
	/// <summary>
	/// Unsubscribes so that later state changes no longer reach this destroyed controller.
	/// </summary>
	public void OnDestroy(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		base.OnDestroy();
	}
}
