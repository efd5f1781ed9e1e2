/*
 * At init, asks every listed panel to show or hide, counting each request and counting down in its
 * callback. With waitForCallback set, process returns RUNNING until every callback has fired;
 * otherwise it succeeds at once.
 */
using UnityEngine;
using System.Collections;

public class kgScreenShowNode : kgANode {
	public kgAPanel[] showScreens;
	
	public kgAPanel[] hideScreens;
	
	public bool waitForCallback;
	
	private int transitions = 0;
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		if (waitForCallback) {
			if (transitions > 0) {
				return kgENodeFeedback.RUNNING;
			} else {
				return kgENodeFeedback.SUCCESS;
			}
		}
		
		return kgENodeFeedback.SUCCESS;
	}

	protected override void doInit(Hashtable treeContext) {
		foreach (kgAPanel panel in showScreens) {
			transitions++;
			panel.show(delegate {
				transitions--;
			});
		}
		
		foreach (kgAPanel panel in hideScreens) {
			transitions++;
			panel.hide(delegate {
				transitions--;
			});
		}
	}
	
	protected override string getNodeName () {
		return "ShowScreen";	
	}
}
