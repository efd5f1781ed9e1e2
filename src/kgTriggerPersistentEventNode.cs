/*
 * Behaviour tree node that invokes a UnityEvent configured in the inspector and reports success.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Events;

public class kgTriggerPersistentEventNode: kgANode
{	
	public UnityEvent persistentEvent = new UnityEvent();
	
	override protected kgENodeFeedback doProcess( Hashtable treeContext ){
		// The event fires on every process call.
		persistentEvent.Invoke();
		return kgENodeFeedback.SUCCESS;
	}
	
	override protected void doInit( Hashtable treeContext ){
	}
	
	override protected string getNodeName(){
		return "Trigger";
	}

}
