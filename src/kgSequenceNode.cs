/*
 * Runs its children in order, initialising each one only when the one before it succeeds. A
 * success moves to the next child and ticks it in the same frame by calling process again, so a
 * chain of instant children finishes in one tick. RUNNING and FAILURE pass straight up, and after
 * the last success the index returns to 0.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
public class kgSequenceNode : kgACompositeNode {
			
	private int _nodeIndex = 0;

	protected override void doInit(Hashtable treeContext) {
		_nodeIndex = 0;

		// Needs at least one child.
		childNodes[_nodeIndex].init(treeContext);
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		switch(childNodes[_nodeIndex].process(treeContext)) {
		case kgENodeFeedback.SUCCESS:
			if (childNodes.Count > _nodeIndex + 1) {
				_nodeIndex++;
				
				childNodes[_nodeIndex].init(treeContext);		
				
				return process(treeContext);
			}
			else {
				_nodeIndex = 0;
				return kgENodeFeedback.SUCCESS;
			}
		case kgENodeFeedback.RUNNING:
			return kgENodeFeedback.RUNNING;
		case kgENodeFeedback.FAILURE:
			return kgENodeFeedback.FAILURE;
		}
		return kgENodeFeedback.FAILURE;
	}
	
	protected override string getNodeName () {
		return "Sequence";	
	}
}
