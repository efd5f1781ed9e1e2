/*
 * Runs all children side by side. Init initialises every child and queues it, and each process
 * call ticks the queued children, dropping each one that succeeds so it is not ticked again. The
 * first FAILURE ends the tick and is returned. SUCCESS comes only on a tick where no queued child
 * reports RUNNING.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class kgParallelNode : kgACompositeNode {
	
	private List<kgANode> _processingChilds = new List<kgANode>();
	
	private bool _allSuccess = true;
	
	protected override void doInit(Hashtable treeContext) {
		_allSuccess = false;
		
		_processingChilds = new List<kgANode>();

		foreach (kgANode node in childNodes) {
			node.init(treeContext);
			_processingChilds.Add(node);
		}
	}
	
	protected override kgENodeFeedback doProcess(Hashtable treeContext) {
		_allSuccess = true;
		
		// Iterates backwards so that RemoveAt does not shift children that have not yet been
		// visited.
		for (int i = _processingChilds.Count - 1; i >= 0; i--) {
			kgANode node = _processingChilds[i];
			switch(node.process(treeContext)) {
			case kgENodeFeedback.SUCCESS:
				_processingChilds.RemoveAt(i);
				break;
			case kgENodeFeedback.FAILURE:
				return kgENodeFeedback.FAILURE;
			case kgENodeFeedback.RUNNING:
				_allSuccess = false;	
				break;
			}
		}
		
		// Once every child has been removed, the loop is skipped and SUCCESS is returned.
		return _allSuccess ? kgENodeFeedback.SUCCESS : kgENodeFeedback.RUNNING;
	}

	protected override string getNodeName() {
		return "Parallel";	
	}
}
