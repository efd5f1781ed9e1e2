/*
 * Calls AudioController.Play with soundID on the first process call after init and succeeds on
 * every call. The _played flag, reset by init, keeps later ticks from playing it again.
 */
using UnityEngine;
using System.Collections;

public class kgPlaySoundNode : kgANode {
	
	public string soundID = string.Empty;
	private bool _played = false;
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (!_played) {
			AudioController.Play(soundID);
			_played = true;
		}
		return kgENodeFeedback.SUCCESS;	
	}

	protected override void doInit(Hashtable treeContext) {
		_played = false;
	}

	protected override string getNodeName () {
		return "Sound";	
	}
}
