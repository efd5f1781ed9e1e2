/*
 * Fades a SpriteRenderer's colour from a start colour to targetColor over duration seconds with
 * easing. It returns RUNNING each frame until the fade is done.
 */
using UnityEngine;
using System.Collections;

public class kgFadeSprite : kgANode {
	
	public SpriteRenderer targetObject;

	public float duration;
	
	public kgEEasing easing;

	private Color _startColor;
	
	private Color _targetColor;
	
	public Color targetColor = Color.white;

	private float _progres = 0f;
	
	public Color fixedStartColor = Color.white;
	
	public bool useFixedStartColor = false;
	
	protected override void doInit(Hashtable treeContext) {
		// The start colour is either the fixed one or the sprite's colour captured at init, so
		// re-initialising restarts from whatever colour the sprite has at that moment.
		_startColor = (useFixedStartColor ? fixedStartColor : targetObject.color);
		_targetColor = targetColor;
		_progres = 0f;
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		// Progress is sampled before it advances, and the exact target replaces the last eased
		// step. A duration of zero or less jumps straight to the target.
		if (_progres < 1f && duration > 0f) {
			targetObject.color = Color.Lerp(_startColor, _targetColor, kgEasing.ease(easing, _progres));
			_progres += Time.deltaTime / duration;
			return kgENodeFeedback.RUNNING;
		} else {
			targetObject.color = _targetColor;
			return kgENodeFeedback.SUCCESS;

		}
	}

	protected override string getNodeName () {
		return "Fade";	
	}

}
