/*
 * Behaviour tree node that stays RUNNING until a given number of seconds has passed, then
 * succeeds.
 */
using UnityEngine;
using System.Collections;

public class kgWaitForSecondsNode: kgANode
{	
	public float duration = 0;
	public bool random = false;
	public float randomMinimum = 0;
	public float randomMaximum = 0;

	private float _passed = 0;

	override protected kgENodeFeedback doProcess( Hashtable treeContext ){
		// Example: with a duration of 0.5 at 60 frames per second, the node stays RUNNING for
		// about 30 frames. It then returns SUCCESS once and resets, so a further call starts a new
		// wait.
		if (_passed < duration) {
			_passed += Time.deltaTime;
			return kgENodeFeedback.RUNNING;
		}else{
			_passed = 0;
			return kgENodeFeedback.SUCCESS;
		}
	}

	override protected void doInit( Hashtable treeContext ){
		_passed = 0;
		if (random) {
			// With random set, each init overwrites duration with a value between the minimum and
			// maximum.
			duration = UnityEngine.Random.Range(randomMinimum, randomMaximum);
		}
	}
	
	override protected string getNodeName(){
		return "Wait";
	}

}
