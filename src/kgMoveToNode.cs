/*
 * Moves a Transform from its position at init to a fixed target over duration seconds with easing,
 * in either local or world space. affectLocalPosition picks the space both when the start is
 * captured and when positions are written. It must stay the same between init and process, so that
 * start and target are in the same space.
 */
using UnityEngine;
using System.Collections;

public class kgMoveToNode : kgANode {
	
	public Transform targetObject;
	
	/// <summary>
	/// Read as local or world coordinates, depending on affectLocalPosition.
	/// </summary>
	public Vector3 target = new Vector3(10, 0, 0);
	
	Vector3 _start = Vector3.zero;

	public float duration;
	
	private float _progres = 0;
	
	public kgEEasing easing;
	
	public bool affectLocalPosition;
	
	protected override void doInit(Hashtable treeContext) {
		if (affectLocalPosition) {
			_start = targetObject.localPosition;	
		}
		else {
			_start = targetObject.position;
		}
		_progres = 0f;
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (_progres < 1f && duration > 0f) {
			if (affectLocalPosition) {
				targetObject.localPosition = Vector3.Lerp(_start, target, kgEasing.ease(easing, _progres));
			} else {
				targetObject.position = Vector3.Lerp(_start, target, kgEasing.ease(easing, _progres));
			}
			// Progress grows by deltaTime divided by duration each frame. Once it reaches 1, or if
			// duration is not positive, the exact target is written and SUCCESS is returned.
			_progres += Time.deltaTime / duration;
			return kgENodeFeedback.RUNNING;
		} else {
			if (affectLocalPosition) {
				targetObject.localPosition = target;
			} else {
				targetObject.position = target;
			}
			return kgENodeFeedback.SUCCESS;
		}
	}

	protected override string getNodeName () {
		return "Move";	
	}
}
