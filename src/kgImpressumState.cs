/*
 * Game state with no overrides, so it runs the base entity and view updates.
 */
using UnityEngine;

public class kgImpressumState : kgAGameState {

	public kgImpressumState () {
		
	}
}
