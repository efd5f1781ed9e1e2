/*
 * Starts the particle system at init, then reports RUNNING while it is still playing and SUCCESS
 * once it has stopped.
 */
using UnityEngine;
using System.Collections;

public class kgPlayParticlesNode : kgANode {	
	public ParticleSystem particles;

	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (particles.isPlaying) {
			return kgENodeFeedback.RUNNING;	
		}
		else {
			return kgENodeFeedback.SUCCESS;	
		}
	}

	protected override void doInit(Hashtable treeContext) {
		particles.Play();	
	}
	
	protected override string getNodeName () {
		return "Play Particles";	
	}
}
