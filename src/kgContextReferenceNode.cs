/*
 * A decorator that, before initialising its only child, writes each configured MonoBehaviour
 * reference into the shared tree context under its variable name. Processing simply forwards to
 * the child.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
public class kgContextReferenceNode : kgADecoratorNode {
	public kgBehaviourContextVar[] monoBehaviourContextReferences;
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		return childNode.process(treeContext);
	}
	
	protected override void doInit(Hashtable treeContext) {
		
		foreach (kgBehaviourContextVar monoBehaviourContextReference in monoBehaviourContextReferences) {
			// Overwrites any value already stored under that name, so the child sees these
			// references during its own init.
			treeContext[monoBehaviourContextReference.contextVar] = monoBehaviourContextReference.monoBehaviourRef;
		}
		
		childNode.init(treeContext);
	}

	protected override string getNodeName () {
		return "BehaviourContext";	
	}
}
