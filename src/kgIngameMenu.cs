/*
 * Menu overlay that is visible in the seven states listed in its handler and hidden in any other,
 * such as kgLoadState. Each button changes the game state immediately, with no exit behaviour, or
 * quits the application.
 */
using UnityEngine;

public class kgIngameMenu : kgAScreenViewController{
	
	public GameObject panel;

	override public void setup(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		this.entity.eStateChanged += this.gameStateChangedHandler;
		this.gameStateChangedHandler(kgAGame.instance.state);
	}

	public void clickHome(){
		this.entity.changeState(new kgStartScreenState());
	}

	public void clickChapterSelection(){
		this.entity.changeState(new kgChapterSelectionState());
	}

	public void clickLab(){
		this.entity.changeState(new kgLabState());
	}

	public void clickChapterOne(){
		this.entity.changeState(new kgChapterOneState());
	}

	public void clickChapterTwo(){
		this.entity.changeState(new kgChapterTwoState());
	}

	public void clickChapterThree(){
		this.entity.changeState(new kgChapterThreeState());
	}

	public void clickImpressum(){
		this.entity.changeState(new kgImpressumState());
	}

	/// <summary>
	/// Application.Quit has no effect in the Unity editor.
	/// </summary>
	public void clickQuit(){
		Application.Quit();
	}

	/// <summary>
	/// Types are compared exactly, so a subclass of a listed state hides the menu; a new screen
	/// state must be added here for the menu to appear with it.
	/// </summary>
	private void gameStateChangedHandler(kgAGameState newState){
		if(newState.GetType() == typeof(kgImpressumState) 
		   || newState.GetType() == typeof(kgChapterSelectionState)
		   || newState.GetType() == typeof(kgStartScreenState)
		   || newState.GetType() == typeof(kgChapterOneState)
		   || newState.GetType() == typeof(kgChapterTwoState)
		   || newState.GetType() == typeof(kgChapterThreeState)
		   || newState.GetType() == typeof(kgLabState))
		{
			this.show();
		}
		else{
			this.hide();
		}
	}
	
	/// <summary>
	/// Unsubscribes so that this destroyed menu is no longer called on state changes.
	/// </summary>
	public void OnDestroy(){
		this.entity.eStateChanged -= this.gameStateChangedHandler;
		base.OnDestroy();
	}
}
