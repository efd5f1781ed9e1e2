/*
 * A decorator that keeps its child going until it fails. A child success re-initialises the child
 * and returns RUNNING, and a child failure becomes SUCCESS.
 */
using UnityEngine;
using System.Collections;

public class kgUntilFailNode : kgADecoratorNode {
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		switch(childNode.process(treeContext)) {
		case kgENodeFeedback.FAILURE:
			return kgENodeFeedback.SUCCESS;
		case kgENodeFeedback.SUCCESS:
			// This node's own init re-initialises the child, so the next tick starts it afresh.
			init(treeContext);
			return kgENodeFeedback.RUNNING;
		}
		return kgENodeFeedback.RUNNING;
	}

	protected override void doInit(Hashtable treeContext) {
		childNode.init(treeContext);
	}
	
	protected override string getNodeName () {
		return "Until Fail";	
	}
}
