/*
 * Base class for tree nodes that have several children. The children are stored as serialized
 * MonoBehaviours and cast to kgANode on each read.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public abstract class kgACompositeNode : kgANode 
{
	[SerializeField]
	private List<MonoBehaviour> _childNodes = new List<MonoBehaviour>();
	
	public List<kgANode> childNodes
	{
		// This builds a new list on every call. If a stored entry is not a kgANode, the Cast makes
		// ToList throw InvalidCastException.
		get{ return _childNodes.Cast<kgANode>().ToList();}
	}
}
