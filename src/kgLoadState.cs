/*
 * Loading state. initialize asks the asset loader for the local bundle grundwasser and passes
 * loadAssets as its callback. update is overridden empty, so entities and views are not ticked
 * while loading. loadAssets requests each prefab: the audio controller is only instantiated, while
 * every other instance is passed with the game to addEntityToAllViewControllersOnGameObject. exit
 * unloads the local bundles.
 */
using UnityEngine;

public class kgLoadState : kgAGameState {
	private kgAGame _mygame;
	public kgLoadState () {
		
	}
	/// <summary>
	/// Stores the game because loadAssets is a callback without parameters.
	/// </summary>
	public override void initialize(kgAGame game){
		_mygame = game;
		game.assetLoader.fetchLocalBundles(loadAssets,new string[]{"grundwasser"});
	}
	public override void update(kgAGame game, float dTime) {
	}
	private void loadAssets(){
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","AudioController.prefab",(GameObject go) =>{
			MonoBehaviour.Instantiate(go);
		});
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","IngameMenu.prefab",(GameObject go) =>{
			kgFrameworkHelpers.addEntityToAllViewControllersOnGameObject<kgAGame>(_mygame,MonoBehaviour.Instantiate(go));
		});
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","ChapterOne.prefab",(GameObject go) =>{
			kgFrameworkHelpers.addEntityToAllViewControllersOnGameObject<kgAGame>(_mygame,MonoBehaviour.Instantiate(go));
		});
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","ChapterTwo.prefab",(GameObject go) =>{
			kgFrameworkHelpers.addEntityToAllViewControllersOnGameObject<kgAGame>(_mygame,MonoBehaviour.Instantiate(go));
		});
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","ChapterThree.prefab",(GameObject go) =>{
			kgFrameworkHelpers.addEntityToAllViewControllersOnGameObject<kgAGame>(_mygame,MonoBehaviour.Instantiate(go));
		});
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","ChapterScreen.prefab",(GameObject go) =>{
			kgFrameworkHelpers.addEntityToAllViewControllersOnGameObject<kgAGame>(_mygame,MonoBehaviour.Instantiate(go));
		});
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","Lab.prefab",(GameObject go) =>{
			kgFrameworkHelpers.addEntityToAllViewControllersOnGameObject<kgAGame>(_mygame,MonoBehaviour.Instantiate(go));
		});
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","StartScreen.prefab",(GameObject go) =>{
			kgFrameworkHelpers.addEntityToAllViewControllersOnGameObject<kgAGame>(_mygame,MonoBehaviour.Instantiate(go));
		});
		_mygame.assetLoader.loadAsset<GameObject>("grundwasser","Impressum.prefab",(GameObject go) =>{
			kgFrameworkHelpers.addEntityToAllViewControllersOnGameObject<kgAGame>(_mygame,MonoBehaviour.Instantiate(go));
		});
		// Issued right after the requests, without waiting for their callbacks to run.
		_mygame.changeState(new kgStartScreenState());
	}

	public override void exit(kgAGame game){	
		game.assetLoader.unloadLocalBundles();
	}
}
