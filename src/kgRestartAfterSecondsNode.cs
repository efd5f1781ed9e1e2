/*
 * A decorator that forwards ticks to its child. Once seconds of summed frame time have passed, it
 * resets the timer, re-initialises the child and ticks it again, restarting the child whatever
 * state it was in.
 */
using UnityEngine;
using System.Collections;

public class kgRestartAfterSecondsNode : kgADecoratorNode {
	
	public float seconds = 1.0f;
	
	private float _timer = 0.0f;
	
	protected override void doInit(Hashtable treeContext) {
		_timer = 0f;
		childNode.init(treeContext);
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (_timer < seconds) {
			_timer += Time.deltaTime;
			return childNode.process(treeContext);
		}
		else {
			_timer = 0f;
			childNode.init(treeContext);
			return childNode.process(treeContext);
		}
	}

	protected override string getNodeName () {
		return "restart";	
	}
}
