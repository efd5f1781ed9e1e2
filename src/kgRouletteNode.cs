using UnityEngine;
using System.Collections;

/// <summary>
/// A composite that, at init, builds a roulette with one pocket per child, spins it once and
/// initialises only the chosen child. Process then forwards that child's result. pocketSize[i] is
/// passed as the size of child i's pocket and is 0 when missing. When unlockPocketIfTrue[i] is
/// given and not empty, child i's pocket is added only if that context key exists and holds true.
/// </summary>
public class kgRouletteNode : kgACompositeNode {
	
	public int[] pocketSize = new int[0];
	
	public string[] unlockPocketIfTrue = new string[0];
	
	private kgRoulette<int> _roulette = new kgRoulette<int>();
		
	private int _nodeIndex = 0;

	protected override void doInit(Hashtable treeContext) { 
		
		// More sizes than children is logged as an error and init stops early, leaving the
		// previous roulette and chosen index in place.
		if (pocketSize.Length > childNodes.Count) {
			kgAGame.instance.logger.error("Defined pocket sizes greater than child count!");
			return;
		}
		
		_roulette = new kgRoulette<int>();
		
		for (int i = 0; i < childNodes.Count; i++) {
			if (unlockPocketIfTrue.Length > i && unlockPocketIfTrue[i] != string.Empty) {
				// The context value is cast to bool, so the key must hold a boolean.
				if (treeContext.ContainsKey(unlockPocketIfTrue[i]) && (bool)treeContext[unlockPocketIfTrue[i]]) {
					_roulette.addPocket(i, pocketSize.Length > i ? pocketSize[i] : 0);
				}
			}
			else {
				_roulette.addPocket(i, pocketSize.Length > i ? pocketSize[i] : 0);
			}
			
		}
		
		_nodeIndex = _roulette.spinRoulette();	
		
		childNodes[_nodeIndex].init(treeContext);
	}	
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		// Maps the child's result one to one.
		switch(childNodes[_nodeIndex].process(treeContext)) {
		case kgENodeFeedback.SUCCESS:
			return kgENodeFeedback.SUCCESS;
		case kgENodeFeedback.RUNNING:
			return kgENodeFeedback.RUNNING;
		case kgENodeFeedback.FAILURE:
			return kgENodeFeedback.FAILURE;
		}
		return kgENodeFeedback.FAILURE;
	}
	
	protected override string getNodeName () {
		return "Roulette";	
	}

}
