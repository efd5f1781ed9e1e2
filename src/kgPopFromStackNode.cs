/*
 * At init, pops one item from the Stack stored under stackVar in the tree context into objectVar,
 * or stores null when the stack is missing or empty. Process succeeds if objectVar holds a value
 * and fails otherwise.
 */
using UnityEngine;
using System.Collections;

public class kgPopFromStackNode : kgANode {
	
	public string stackVar = string.Empty;
	
	public string objectVar = string.Empty;

	protected override void doInit(Hashtable treeContext) {
		
		if (!treeContext.ContainsKey(objectVar)) {
			treeContext.Add(objectVar, null);
		}
		
		if (treeContext.ContainsKey(stackVar) && (treeContext[stackVar] as Stack).Count > 0) {
			treeContext[objectVar] = (treeContext[stackVar] as Stack).Pop();
		}
		else {
			treeContext[objectVar] = null;	
		}
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		// A popped item that is itself null also counts as failure.
		return treeContext[objectVar] != null ? kgENodeFeedback.SUCCESS : kgENodeFeedback.FAILURE;
	}

	protected override string getNodeName () {
		return "Pop";	
	}
}
