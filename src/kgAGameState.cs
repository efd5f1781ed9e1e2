/*
 * Base class for game states. initialize and exit are empty hooks, update advances all entities
 * and then all views, and lateUpdate runs the views' late pass.
 */
using UnityEngine;

public abstract class kgAGameState {

	protected kgAGameState() {

	}

	public virtual void initialize(kgAGame game) {
		
	}

	public virtual void update(kgAGame game, float dTime) {
		game.entityManager.updateAllEntities(dTime);
		game.viewManager.updateAllViews(dTime);
	}

	public virtual void lateUpdate(kgAGame game, float dTime) {
		game.viewManager.updateAllViewsLate(dTime);
	}

	public virtual void exit(kgAGame game) {
		
	}
}
