using UnityEngine;
using System.Collections;

/// <summary>
/// A decorator that swaps its child's SUCCESS and FAILURE results and passes any other result, such
/// as RUNNING, through unchanged. Init only initialises the child.
/// </summary>
public class kgInverterNode : kgADecoratorNode {

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		kgENodeFeedback feedback = childNode.process(treeContext);
		switch (feedback) {
		case kgENodeFeedback.FAILURE:
			return kgENodeFeedback.SUCCESS;
		case kgENodeFeedback.SUCCESS:
			return kgENodeFeedback.FAILURE;
		}
		
		return feedback;
	}
	
	protected override void doInit(Hashtable treeContext) {
		childNode.init(treeContext);
	}

	protected override string getNodeName () {
		return "Inverter";	
	}
}
