/*
 * Screen controller whose entity is set to the kgAGame singleton in Awake, right after
 * registration. Visibility is a single _isHidden flag, so show acts only when hidden and hide only
 * when shown. _isHidden starts false, so a first show() does nothing until hide has run. show
 * stops a running hide behaviour, and hideCallback deactivates the object and stops the show
 * behaviour.
 */
using UnityEngine;

public abstract class kgAScreenViewController : kgAComponentViewController<kgAGame> {

	public kgBehaviourTreeVC bhvShow;
	public kgBehaviourTreeVC bhvHide;
	protected bool _isHidden;

	CallBackDelegate _showCallback;
	CallBackDelegate _hideCallback;

	protected kgAScreenViewController() {

	}

	public new void Awake() {
		base.Awake();
		entity = kgAGame.instance;
	}

	public void show(CallBackDelegate callback) {
		_showCallback = callback;
		show();
	}

	public void show() {
		if (_isHidden) {
			_isHidden = false;
			if(bhvHide){
				bhvHide.stopBehaviour();
			}
			gameObject.SetActive(true);
			if (bhvShow != null) {
				bhvShow.eBehaviourFinished -= showCallback; 
				bhvShow.eBehaviourFinished += showCallback;
				bhvShow.startBehaviour();
			} else {
				showCallback(null);
			}
		}
	}

	public void hide(CallBackDelegate callback) {
		_hideCallback = callback;
		hide();
	}

	/// <summary>
	/// There is no queuing: the flag flips at once, so calling show during a hide stops the hide
	/// behaviour and starts showing straight away.
	/// </summary>
	public void hide() {
		if (!_isHidden) {
			_isHidden = true;
			if(bhvHide){
				bhvHide.stopBehaviour();
			}
			if (bhvHide != null) {
				bhvHide.eBehaviourFinished -= hideCallback; 
				bhvHide.eBehaviourFinished += hideCallback;
				bhvHide.startBehaviour();
			} else {
				hideCallback(null);
			}
		}
	}

	public bool isHidden() {
		return _isHidden;
	}

	void hideCallback(kgANode bhv) {
		gameObject.SetActive(false);
		if(bhvShow){
			bhvShow.stopBehaviour();
		}
		if (bhvHide != null) {
			bhvHide.eBehaviourFinished -= hideCallback; 
		}
		if (_hideCallback != null) {
			_hideCallback();
			_hideCallback = null;
		}
	}
	void showCallback(kgANode bhv) {
		if (bhvShow != null) {
			bhvShow.eBehaviourFinished -= showCallback; 
		}
		if (_showCallback != null) {
			_showCallback();
			_showCallback = null;
		}
	}
}
