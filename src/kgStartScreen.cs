/*
 * Start screen, visible only in kgStartScreenState. The chapter-selection and lab buttons each
 * play an exit behaviour, and the state changes only when eBehaviourFinished fires. The quit
 * button closes the application at once.
 */
using UnityEngine;

public class kgStartScreen : kgAScreenViewController {
	public void clickChapterSelection(){
		// Removing before adding keeps a single subscription, so repeated clicks change state once
		// per finish.
		this.bhvExitToChapters.eBehaviourFinished -= this.exitToChaptersHandler;
		this.bhvExitToChapters.eBehaviourFinished += this.exitToChaptersHandler;
		this.bhvExitToChapters.startBehaviour();
	} 

	private void exitToChaptersHandler(kgANode n){
		this.entity.changeState(new kgChapterSelectionState());
	}

	public void clickLab(){
		// Uses the same remove-then-add pattern; the lab state is entered only after the exit
		// behaviour finishes.
		this.bhvExitToLab.eBehaviourFinished -= this.exitToLabHandler;
		this.bhvExitToLab.eBehaviourFinished += this.exitToLabHandler;
		this.bhvExitToLab.startBehaviour();
	}

	private void exitToLabHandler(kgANode n){
		this.entity.changeState(new kgLabState());
	}

	public void clickQuit(){
		Application.Quit();
	}

	public kgBehaviourTreeVC bhvExitToLab;
	public kgBehaviourTreeVC bhvExitToChapters;

	/// <summary>
	/// Subscribes without duplicates and applies the current state immediately, so the screen
	/// starts with the right visibility.
	/// </summary>
	public override void setup(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		this.entity.eStateChanged += this.gameStateChangedHandler;
		this.gameStateChangedHandler(kgAGame.instance.state);
	}

	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgStartScreenState)){
			this.show();
		}
		else{
			this.hide();
		}
	}

	/// <summary>
	/// Unsubscribes so that later state changes no longer call this destroyed screen.
	/// </summary>
	public void OnDestroy(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		base.OnDestroy();
	}
}
