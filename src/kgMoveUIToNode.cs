/*
 * Tweens a RectTransform's anchoredPosition3D from its value at init to target over duration
 * seconds. It returns RUNNING until finished, then writes the exact target.
 */
using UnityEngine;
using System.Collections;

public class kgMoveUIToNode : kgANode {
	
	public RectTransform targetObject;
	
	public Vector3 target = new Vector3(10, 0, 0);
	
	Vector3 _start = Vector3.zero;

	public float duration;
	
	private float _progres = 0;
	
	public kgEEasing easing;
	
	protected override void doInit(Hashtable treeContext) {
		_start = targetObject.anchoredPosition3D;	
		_progres = 0f;
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (_progres < 1f && duration > 0f) {
			// Example: start (0,0,0), target (10,0,0) and an eased value of 0.5 give (5,0,0).
			targetObject.anchoredPosition3D = _start + (target - _start) * kgEasing.ease(easing, _progres);
			_progres += Time.deltaTime / duration;
			return kgENodeFeedback.RUNNING;
		} else {
			targetObject.anchoredPosition3D = target;
			return kgENodeFeedback.SUCCESS;
		}
	}

	protected override string getNodeName () {
		return "Move";	
	}
}
