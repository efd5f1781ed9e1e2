/*
 * Rotates a RectTransform's local rotation from a start Euler angle to angle over duration seconds
 * with easing. At the end it writes the exact target rotation and succeeds.
 */
using UnityEngine;
using System.Collections;

public class kgRotateUIToNode : kgANode {
	public RectTransform targetObject;
	
	public Vector3 angle = Vector3.zero;
	
	public Vector3 start = Vector3.zero;
	public bool startFromCurrent = true;
	
	Vector3 _start = Vector3.zero;

	public float duration;
	
	private float _progres = 0;
	
	public kgEEasing easing;
	
	protected override void doInit(Hashtable treeContext) {
		// The start comes from the current rotation or from the start field. Interpolation works
		// per component on Euler angles, so going from 350 to 10 degrees turns 340 degrees
		// backwards rather than 20 forwards.
		_start = startFromCurrent ? targetObject.localRotation.eulerAngles : start;	
		_progres = 0f;
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {		
		if (_progres < 1f && duration > 0f) {
			targetObject.localRotation = Quaternion.Euler(_start + (angle - _start) * kgEasing.ease(easing, _progres));
			_progres += Time.deltaTime / duration;
			return kgENodeFeedback.RUNNING;
		} else {
			targetObject.localRotation = Quaternion.Euler(angle);
			return kgENodeFeedback.SUCCESS;
		}
	}

	protected override string getNodeName () {
		return "Rotate";	
	}
}
