/*
 * Base class for tree nodes with one serialized child, exposed as kgANode.
 */
using UnityEngine;

public abstract class kgADecoratorNode : kgANode 
{
	[SerializeField]
	private MonoBehaviour _childNode;
	
	public kgANode childNode
	{
		// The 'as' cast returns null when the stored behaviour is not a kgANode.
		get { return _childNode as kgANode; }
	}
}
