/*
 * Behaviour tree node that plays some particle systems and stops others, then succeeds
 * immediately.
 */
using UnityEngine;
using System.Collections;

public class kgStartMultipleParticlesNode : kgANode
{	
	public ParticleSystem[] playParticles;
	public ParticleSystem[] stopParticles;
	
	/// <summary>
	/// There is no once-only guard, so every process call restarts these systems.
	/// </summary>
	override protected kgENodeFeedback doProcess( Hashtable treeContext ){
		foreach (ParticleSystem p in playParticles) {
			p.Play();
		}
		foreach (ParticleSystem p in stopParticles) {
			// Clear before Stop removes live particles at once rather than letting them fade out.
			p.Clear();
			p.Stop();
		}
		return kgENodeFeedback.SUCCESS;
	}
	
	override protected void doInit( Hashtable treeContext ){
	}
	
	override protected string getNodeName(){
		return "Start Particles";
	}

}
