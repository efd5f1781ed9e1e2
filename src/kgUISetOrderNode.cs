/*
 * Behaviour tree node that reorders a UI transform among its siblings and then succeeds.
 */
using UnityEngine;
using System.Collections;

public class kgUISetOrderNode: kgANode
{	
	public Transform targetTransform;
	public bool sendToBack;
	public bool sendToFront;
	public int sendToPosition = -1;
	
	override protected kgENodeFeedback doProcess( Hashtable treeContext ){
		// When several options are set, send-to-back wins over send-to-front, which wins over a
		// fixed index. With none set, the default -1 leaves the order unchanged.
		if (sendToBack) {
			targetTransform.SetAsFirstSibling();
		} else if (sendToFront) {
			targetTransform.SetAsLastSibling();
		} else if (sendToPosition >= 0) {
			targetTransform.SetSiblingIndex(sendToPosition);
		}
		// SUCCESS is returned even if no reorder happened.
		return kgENodeFeedback.SUCCESS;
	}
	
	override protected void doInit( Hashtable treeContext ){
	}
	
	override protected string getNodeName(){
		return "Order";
	}

}
