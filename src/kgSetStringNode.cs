/*
 * Stores setString in the tree context under contextVar at init. Process succeeds on every call.
 */
using UnityEngine;
using System.Collections;

public class kgSetStringNode : kgANode {
	
	public string contextVar = string.Empty;
	
	public string setString = string.Empty;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
		// Logs the owning GameObject when the string equals this one value. The store below
		// happens either way.
		if (setString == "Obj_Crates01") {
			Debug.Log("OBSTACLE " + gameObject);
				
		}
		treeContext[contextVar] = setString;
	}
	
	protected override string getNodeName () {
		return "setString";	
	}
}
