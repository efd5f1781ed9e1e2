/*
 * Behaviour tree node that returns RUNNING until a context variable is true, then succeeds for the
 * rest of the run.
 */
using UnityEngine;
using System.Collections;

public class kgUntilTrueNode: kgANode
{
	public string checkVar = string.Empty;
	public bool isTrigger = true;
	
	private bool _succeeded;

	override protected void doInit( Hashtable treeContext )
	{
		_succeeded = false;
	}
	
	override protected kgENodeFeedback doProcess(Hashtable treeContext)
	{
		if(_succeeded){
			return kgENodeFeedback.SUCCESS;
		}
		// A stored value that is not a bool makes this cast throw.
		if(treeContext.ContainsKey(checkVar) && (bool) treeContext[checkVar]){
			if (isTrigger) {
				// As a trigger, the flag is consumed. Example: one setTrigger("go") releases this
				// node once and leaves "go" false for later waiters.
				treeContext[checkVar] = false;
			}
			// Latches success until the next doInit, even if the variable becomes false again.
			_succeeded = true;
			return kgENodeFeedback.SUCCESS;
		}
		return kgENodeFeedback.RUNNING;
	}

	override protected string getNodeName(){
		return "untilTrue";
	}
}
