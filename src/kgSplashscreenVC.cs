/*
 * Screen view controller with no additions, relying on the base show and hide behaviour.
 */
using UnityEngine;

public class kgSplashscreenVC : kgAScreenViewController {

	public kgSplashscreenVC () {
		
	}
}
