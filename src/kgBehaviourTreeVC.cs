/*
 * Runs a behaviour tree whose root node is the entity. startBehaviour initializes the nodes
 * against a shared Hashtable. Each update then processes the root until it stops returning
 * RUNNING, and at that point eBehaviourFinished fires. The trigger and string setters write into
 * that same table, which nodes such as kgUntilTrueNode read.
 */
using UnityEngine;
using System.Collections;

public class kgBehaviourTreeVC : kgAComponentViewController<kgANode> 
{	
	public bool autostart = false;
	public event kgBehaviourEventHandler eBehaviourFinished = delegate{};
	
	private Hashtable _behaviourContext = new Hashtable();
	private bool _isBehaving = false;
	
	public Hashtable behaviourContext
	{
		get{ return _behaviourContext;}
	}
	
	public bool isBehaving
	{
		get{ return _isBehaving;}
	}

	public void Start(){
		if (autostart) {
			startBehaviour();
		}
	}
	
	/// <summary>
	/// Starts the behaviour.
	/// Initialize the running nodes.
	/// </summary>
	public void startBehaviour(){
		// init lets nodes reset their per-run state, for example wait timers and once-only flags.
		entity.init(_behaviourContext);
		_isBehaving = true;
	}

	public void resetContext(){
		// This swaps in a fresh table but does not re-init the nodes.
		_behaviourContext = new Hashtable();
	}
	
	/// <summary>
	/// Stops the behaviour.
	/// </summary>
	public void stopBehaviour(){
		_isBehaving = false;
		eBehaviourFinished(entity);
	}
	
	public void setTrigger( string trigger ){
		_behaviourContext[trigger] = true;
	}
	
	public bool getTrigger( string trigger ){
		if (_behaviourContext.ContainsKey(trigger)) {
			// Any stored value that is not a bool, such as one set through setString, makes this
			// cast throw.
			return (bool) _behaviourContext[trigger];
		}
		return false;
	}
	
	public void setString( string contextVar, string value ){

		_behaviourContext[contextVar] = value;
	}

	public override void update( float dTime )
	{
		// Example: a root that returns SUCCESS on its first process stops the tree in that same
		// update. Any result other than RUNNING, including failure, stops it.
		if (_isBehaving && entity.process(_behaviourContext) != kgENodeFeedback.RUNNING) {
			stopBehaviour();
		}
	}
}
