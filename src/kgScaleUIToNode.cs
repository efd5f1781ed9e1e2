/*
 * Tweens a RectTransform's sizeDelta from its value at init to size over duration seconds with
 * easing, then writes size exactly and succeeds.
 */
using UnityEngine;
using System.Collections;

public class kgScaleUIToNode : kgANode {
	public RectTransform targetObject;
	
	public Vector2 size = new Vector2(0, 0);
	
	Vector2 _start = Vector2.zero;

	public float duration;
	
	private float _progres = 0;
	
	public kgEEasing easing;
	
	protected override void doInit(Hashtable treeContext) {
		_start = targetObject.sizeDelta;	
		_progres = 0f;
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		
		if (_progres < 1f && duration > 0f) {
			// sizeDelta is measured relative to the anchors, so size is an offset from the anchor
			// rectangle. It is a pixel size only when the anchors coincide.
			targetObject.sizeDelta = _start + (size - _start) * kgEasing.ease(easing, _progres);
			_progres += Time.deltaTime / duration;
			return kgENodeFeedback.RUNNING;
		} else {
			targetObject.sizeDelta = size;
			return kgENodeFeedback.SUCCESS;
		}
	}

	protected override string getNodeName () {
		return "Scale";	
	}

}
