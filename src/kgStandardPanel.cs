/*
 * Panel with no additions, relying on the base show and hide state machine.
 */
using UnityEngine;

public class kgStandardPanel : kgAPanel {

	public kgStandardPanel () {
		
	}
}
