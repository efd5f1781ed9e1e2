/*
 * Sets the sprite's sortingOrder to order each time it is processed and succeeds immediately.
 */
using UnityEngine;
using System.Collections;

public class kgSetOrderInLayer : kgANode {
	public SpriteRenderer sprite;
	
	public int order = 0;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		sprite.sortingOrder = order;
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
	}
	
	protected override string getNodeName () {
		return "Order in Layer";	
	}
}
