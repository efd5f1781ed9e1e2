using UnityEngine;
using System.Collections;

public abstract class kgANode : MonoBehaviour
{	
	public void init( Hashtable treeContext ){
		doInit( treeContext );
	}

	public kgENodeFeedback process( Hashtable treeContext ){
		return doProcess( treeContext );
	}

	/// <summary>
	/// Do the behaviour of this node. The treeContext is a Hastable to store calculation results.
	/// </summary>
	/// <param name="treeContext">Tree context.</param>
	abstract protected kgENodeFeedback doProcess( Hashtable treeContext );
	abstract protected void doInit( Hashtable treeContext );
	abstract protected string getNodeName();
	
}
