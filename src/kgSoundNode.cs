/*
 * Behaviour tree node that plays and stops AudioController sounds once per tree run, then reports
 * success.
 */
using UnityEngine;
using System.Collections;

public class kgSoundNode : kgANode
{	

	public string[] playIDs;
	public string[] stopIDs;

	public float fadeOutLength;
	
	private bool _played;
	
	override protected kgENodeFeedback doProcess( Hashtable treeContext ){
		// The _played latch means later process calls in the same run only return SUCCESS. doInit
		// clears the latch for the next run.
		if(! _played){
			foreach (string playID in playIDs) {
				AudioController.Play(playID);
			}
			foreach (string stopID in stopIDs) {
				// Each stop uses the same fadeOutLength.
				AudioController.Stop(stopID, fadeOutLength);
			}
			_played = true;
		}
		return kgENodeFeedback.SUCCESS;
	}
	
	override protected void doInit( Hashtable treeContext ){
		_played = false;
	}
	
	override protected string getNodeName(){
		return "Sound";
	}

}
