/*
 * Each process call activates every object in one list, then deactivates every object in the
 * other, and succeeds at once. An object in both lists ends up inactive, because deactivation runs
 * second.
 */
using UnityEngine;
using System.Collections;

public class kgGameObjectActiveNode : kgANode {

	public GameObject[] activateObjects;

	public GameObject[] deactivateObjects;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		foreach (GameObject target in activateObjects) {
			target.SetActive(true);
		}
		
		foreach (GameObject target in deactivateObjects) {
			target.SetActive(false);
		}
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
	}
	
	protected override string getNodeName () {
		return "Activation";	
	}
}
