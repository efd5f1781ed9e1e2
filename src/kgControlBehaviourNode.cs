/*
 * On each process call, starts every listed behaviour tree, then stops every listed one, and
 * reports success at once; init does nothing. A tree that appears in both lists ends up stopped,
 * because stopping runs second.
 */
using UnityEngine;
using System.Collections;

public class kgControlBehaviourNode : kgANode {
	
	public kgBehaviourTreeVC[] startBehaviours;
	
	public kgBehaviourTreeVC[] stopBehaviours;
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		foreach (kgBehaviourTreeVC start in startBehaviours) {
			start.startBehaviour();
		}
		
		
		foreach (kgBehaviourTreeVC stop in stopBehaviours) {
			stop.stopBehaviour();
		}
		
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
	}
	
	protected override string getNodeName () {
		return "Behaviour";	
	}
}
