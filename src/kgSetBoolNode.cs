/*
 * Writes setBool into the tree context under contextVar at init, overwriting any value there.
 * Processing only reports success.
 */
using UnityEngine;
using System.Collections;

public class kgSetBoolNode : kgANode {

	public bool setBool = false;
	
	public string contextVar = string.Empty;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
		treeContext[contextVar] = setBool;
	}
	
	protected override string getNodeName () {
		return "setBool";	
	}
}
