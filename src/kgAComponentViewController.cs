/*
 * Base MonoBehaviour for a view bound to an entity of type T. Awake registers the view with the
 * kgAGame view manager, and OnDestroy or kill unregisters it. triggerUpdate retries setup on each
 * call until setup succeeds, and after that forwards to update. triggerLateUpdate does nothing
 * before setup. Changing updatePriority raises eViewOrderChanged only when the value differs.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class kgAComponentViewController<T> : MonoBehaviour, kgIViewController {
	[SerializeField]
	private T _entity = default(T);
	public event CallBackDelegate eViewOrderChanged = delegate {};

	private int _updatePrio = 0;
	private bool _isSetup = false;
	private List<kgIViewController> _dependsOn = new List<kgIViewController>();


	protected kgAComponentViewController() {
		
	}

	public T entity {
		get {
			return _entity;
		}
		set {
			_entity = value;
			triggerSetup();
		}
	}

	public int updatePriority {
		get {
			return _updatePrio;
		}
		set {
			if(_updatePrio != value){
				_updatePrio = value;
				eViewOrderChanged();
			}
		}
	}

	public bool isSetup {
		get {
			return _isSetup;
		}
	}

	public List<kgIViewController> dependsOn {
		get {
			return _dependsOn;
		}
	}

	public void Awake() {
		if(kgAGame.instance != null){
			kgAGame.instance.viewManager.addView(this);
		} else {
			Debug.LogError("kgAGame is null. Did you check ScriptExecutionOrder of your game class?");
		}
	}

	public virtual void kill() {
		kgAGame.instance.viewManager.removeView(this);
		Destroy(gameObject);
	}

	public void triggerUpdate(float dTime) {
		if (_isSetup) {
			update(dTime);
		} else {
			triggerSetup();
		}
	}

	public void triggerLateUpdate(float dTime) {
		if (_isSetup) {
			lateUpdate(dTime);
		}
	}

	/// <summary>
	/// Setup succeeds only when the entity is non-null and every view in dependsOn reports isSetup.
	/// Otherwise it returns without marking, so the next triggerUpdate tries again. It does not
	/// check _isSetup, so assigning entity again reruns setup().
	/// </summary>
	public void triggerSetup() {
		if (_entity == null) return;

		foreach (kgIViewController view in _dependsOn) {
			if (!view.isSetup) return;
		}

		setup();
		_isSetup = true;
	}

	public virtual void setup() {
		
	}

	public virtual void update(float dTime) {
	
	}

	public virtual void lateUpdate(float dTime) {
	
	}

	public void OnDestroy() {
		kgAGame.instance.viewManager.removeView(this);
		entity = default(T);
	}
}
