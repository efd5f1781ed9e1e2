/*
 * Tweens an Image's fillAmount from its value at init to fillTarget over duration seconds with
 * easing. It reports RUNNING until progress reaches 1, then sets the exact target.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class kgFillImageNode : kgANode {
	
	public float fillTarget = 1f;
	
	public Image imageToFill;
	
	public float duration;
	
	public kgEEasing easing;

	private float _start;
	
	private float _progres;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		// A duration of zero or less sets the target at once and succeeds on the first call.
		if (_progres < 1f && duration > 0f) {
			imageToFill.fillAmount = Mathf.Lerp(_start, fillTarget, kgEasing.ease(easing, _progres));
			_progres += Time.deltaTime / duration;
			return kgENodeFeedback.RUNNING;
		}
		else {
			imageToFill.fillAmount = fillTarget;
			return kgENodeFeedback.SUCCESS;
		}
	}

	protected override void doInit(Hashtable treeContext) {
		_start = imageToFill.fillAmount;
		_progres = 0f;
	}
	
	protected override string getNodeName () {
		return "Fill Image";	
	}

}
