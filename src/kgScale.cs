/*
 * Tweens a Transform's localScale from its value at init to factor over duration seconds. factor
 * is an absolute scale, not a multiplier: factor (2,2,2) on an object at (1,1,1) gives
 * (1.5,1.5,1.5) at an eased value of 0.5.
 */
using UnityEngine;
using System.Collections;

public class kgScale : kgANode {
	
	public Transform targetObject;
	
	public Vector3 factor = new Vector3(1, 1, 1);
	
	Vector3 _start = Vector3.one;

	public float duration;
	
	private float _progres = 0;
	
	public kgEEasing easing;
	
	protected override void doInit(Hashtable treeContext) {
		_start = targetObject.localScale;	
		_progres = 0f;
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		
		if (_progres < 1f && duration > 0f) {
			targetObject.localScale = _start + (factor - _start) * kgEasing.ease(easing, _progres);
			_progres += Time.deltaTime / duration;
			return kgENodeFeedback.RUNNING;
		} else {
			targetObject.localScale = factor;
			return kgENodeFeedback.SUCCESS;
		}
	}

	protected override string getNodeName () {
		return "Scale";	
	}
}
