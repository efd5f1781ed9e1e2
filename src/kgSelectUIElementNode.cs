/*
 * Selects the configured UI Selectable on every process call and succeeds immediately; init does
 * nothing.
 */
using UnityEngine;
using System.Collections;

public class kgSelectUIElementNode : kgANode {
	
	public UnityEngine.UI.Selectable selectable;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		
		selectable.Select();
	
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
	}
	
	protected override string getNodeName () {
		return "Select UI";	
	}
}
