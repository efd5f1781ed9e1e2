/*
 * A decorator that forwards ticks to its child only while the boolean under checkVar equals
 * whileValue, and reports SUCCESS as soon as it differs. A missing key counts as false: with
 * whileValue true the child is skipped, and with false it runs.
 */
using UnityEngine;
using System.Collections;

public class kgWhileNode : kgADecoratorNode {
	
	public bool whileValue = false;
	
	public string checkVar = string.Empty;
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (whileValue) {
			// The value under checkVar is cast to bool, so the key must hold a boolean.
			if (treeContext.ContainsKey(checkVar) && (bool)treeContext[checkVar] == whileValue) {
				return childNode.process(treeContext);
			}
			return kgENodeFeedback.SUCCESS;
		}
		else {
			if (!treeContext.ContainsKey(checkVar) || (bool)treeContext[checkVar] == whileValue) {
				return childNode.process(treeContext);	
			}
			return kgENodeFeedback.SUCCESS;
		}
		
		
	}

	protected override void doInit(Hashtable treeContext) {
		childNode.init(treeContext);
	}
	
	protected override string getNodeName () {
		return "While";	
	}
}
