/*
 * Sets every listed GameObject active or inactive, according to setToValue, each time it is
 * processed, and succeeds immediately; init does nothing.
 */
using UnityEngine;
using System.Collections;

public class kgGameObjectActivationNode : kgANode {

	public bool setToValue;
	
	public GameObject[] targetObjects;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		foreach (GameObject target in targetObjects) {
			target.SetActive(setToValue);
		}
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
	}
	
	protected override string getNodeName () {
		return "Activation";	
	}
}
