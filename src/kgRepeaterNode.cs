/*
 * Decorator that restarts its child after each failure and reports running, passing the failure on
 * only once count failures have accumulated since the last init.
 */
using UnityEngine;
using System.Collections;

public class kgRepeaterNode : kgADecoratorNode {

	private int _current = 0;
	public int count = 1;

	#region implemented abstract members of kgANode
	protected override kgENodeFeedback doProcess (Hashtable treeContext)
	{
		var result = childNode.process (treeContext);
		if (result == kgENodeFeedback.FAILURE) {
			_current++;
			// With count 3, the third failure is returned; a count below 1 is never matched.
			if (_current == count) {
				return result;
			} else {
				childNode.init (treeContext);
				return kgENodeFeedback.RUNNING;
			}
		} else {
			return result;
		}
	}
	protected override void doInit (Hashtable treeContext)
	{
		childNode.init (treeContext);
		_current = 0;
	}

	protected override string getNodeName ()
	{
		return "Repeater";
	}

	#endregion
	public kgRepeaterNode ()
	{
	}
}
