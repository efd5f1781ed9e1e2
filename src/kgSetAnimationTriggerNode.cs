using UnityEngine;
using System.Collections;

/// <summary>
/// Sets a trigger on an Animator when processed, skipping it without error if the animator is
/// missing or inactive, and always succeeds.
/// </summary>
public class kgSetAnimationTriggerNode : kgANode {
	public Animator animator;
	
	public string triggerName = string.Empty;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (animator != null && animator.isActiveAndEnabled) {
			animator.SetTrigger(triggerName);
		}
		
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
	}
	
	protected override string getNodeName () {
		return "Animation Trigger";	
	}
}
