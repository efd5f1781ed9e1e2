/*
 * A decorator that ticks its child and reports SUCCESS whatever the child returned, including
 * RUNNING.
 */
using UnityEngine;
using System.Collections;

public class kgSucceederNode : kgADecoratorNode {

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		childNode.process(treeContext);
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
		childNode.init(treeContext);
	}
	
	protected override string getNodeName () {
		return "Succeeder";	
	}
}
