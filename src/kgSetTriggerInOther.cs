/*
 * At init, passes triggerName to another behaviour tree's setTrigger, so the trigger is sent once
 * per initialisation. Process only reports success.
 */
using UnityEngine;
using System.Collections;

public class kgSetTriggerInOther : kgANode {
	public kgBehaviourTreeVC otherBehaviourTree;
	
	public string triggerName = string.Empty;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
		otherBehaviourTree.setTrigger(triggerName);
	}
	
	protected override string getNodeName () {
		return "Trigger Other";	
	}
}
