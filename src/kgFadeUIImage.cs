/*
 * Fades one UI Image and any extra Images in alpha only, keeping each one's own RGB. Init captures
 * every start colour, can force a fixed start alpha, and sets target alpha to 1 for IN and 0
 * otherwise. Process then lerps all images with the same eased progress each frame and snaps to
 * the targets once progress reaches 1 or duration is not positive. Init rebuilds the start and
 * target arrays, so it must run before process, and their size follows additionalTargetObjects at
 * init time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class kgFadeUIImage : kgANode {
	
	public kgFadeUIDirection fade;
	
	public Image targetObject;
	
	public Image[] additionalTargetObjects;
	
	public float duration;
	
	public kgEEasing easing;

	private Color _startColor;
	
	private Color _targetColor;
	
	private Color[] _additionalStartColors;
	
	private Color[] _additionalTargetColors;

	private float _progres = 0f;
	
	/// <summary>
	/// -1 keeps each image's current alpha. Any other value replaces every image's start alpha; for
	/// example, 0 with fade IN goes from invisible to fully opaque whatever the current state.
	/// </summary>
	public float fixStartAlpha = -1f;
	
	protected override void doInit(Hashtable treeContext) {
		_additionalStartColors = new Color[additionalTargetObjects.Length];
		_additionalTargetColors = new Color[additionalTargetObjects.Length];
		
		
		_startColor = targetObject.color;
		for (int i = 0; i < additionalTargetObjects.Length; i++) {
			_additionalStartColors[i] = additionalTargetObjects[i].color;	
		}
		
		
		if (fixStartAlpha != -1f) {
			_startColor = new Color(_startColor.r,_startColor.g,_startColor.b,fixStartAlpha);
			for (int i = 0; i < additionalTargetObjects.Length; i++) {
				_additionalStartColors[i] = new Color(_additionalStartColors[i].r,_additionalStartColors[i].g,_additionalStartColors[i].b,fixStartAlpha);
			}
		}
		
		// Targets copy the start RGB, so only alpha animates. Any direction other than IN fades
		// out.
		if (fade == kgFadeUIDirection.IN) {
			_targetColor = new Color(_startColor.r,_startColor.g,_startColor.b,1f);
			for (int i = 0; i < additionalTargetObjects.Length; i++) {
				_additionalTargetColors[i] = new Color(_additionalStartColors[i].r,_additionalStartColors[i].g,_additionalStartColors[i].b,1f);
			}
		}
		else {
			_targetColor = new Color(_startColor.r,_startColor.g,_startColor.b,0f);
			for (int i = 0; i < additionalTargetObjects.Length; i++) {
				_additionalTargetColors[i] = new Color(_additionalStartColors[i].r,_additionalStartColors[i].g,_additionalStartColors[i].b,0f);
			}
		}
		
	
		_progres = 0f;
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (_progres < 1f && duration > 0f) {
			// All images use the same ease value for a frame, so they stay in step.
			targetObject.color = Color.Lerp(_startColor, _targetColor, kgEasing.ease(easing, _progres));
			for (int i = 0; i < additionalTargetObjects.Length; i++) {
				additionalTargetObjects[i].color = Color.Lerp(_additionalStartColors[i], _additionalTargetColors[i], kgEasing.ease(easing, _progres));
			}
			
			// Example: a duration of 0.5s at 60 fps adds about 0.033 per frame, which gives about
			// 30 RUNNING frames before the snap.
			_progres += Time.deltaTime / duration;
			return kgENodeFeedback.RUNNING;
		} else {
			targetObject.color = _targetColor;
			for (int i = 0; i < additionalTargetObjects.Length; i++) {
				additionalTargetObjects[i].color = _additionalTargetColors[i];
			}
			
			return kgENodeFeedback.SUCCESS;
		}
	}

	protected override string getNodeName () {
		return "Fade";	
	}
}
