/*
 * Panel that shows and hides its GameObject through optional behaviour trees, tracked by a small
 * state machine. NONE means not yet resolved: the first show or hide sets the state from
 * activeSelf, and isHidden reads activeSelf without resolving it. Without a behaviour, the finish
 * callback runs immediately. A request made mid-transition is chained: show while CLOSING reopens
 * after the hide finishes, and hide while OPENING closes after the show finishes. Each stored
 * callback runs once and is then cleared.
 */
using UnityEngine;

public abstract class kgAPanel : MonoBehaviour {
	public kgBehaviourTreeVC bhvShow;
	public kgBehaviourTreeVC bhvHide;
	CallBackDelegate _showCallback;
	CallBackDelegate _hideCallback;

	PanelState _state;

	enum PanelState {
		NONE,
		OPENING,
		OPEN,
		CLOSING,
		CLOSED
	};

	protected kgAPanel() {

	}

	public void show(CallBackDelegate callback) {
		// Assignment replaces any pending callback, including a hide queued by hide() during
		// OPENING.
		_showCallback = callback;
		show();
	}

	public void show() {
		if (_state == PanelState.NONE) {
			_state = gameObject.activeSelf ? PanelState.OPEN : PanelState.CLOSED;
		}

		if (_state == PanelState.CLOSED) {
			gameObject.SetActive(true);
			if (bhvShow != null) {
				_state = PanelState.OPENING;
				// Removing before adding keeps at most one subscription of showCallback on the
				// event.
				bhvShow.eBehaviourFinished -= showCallback; 
				bhvShow.eBehaviourFinished += showCallback;
				bhvShow.startBehaviour();
			} else {
				showCallback(null);
			}
		} else if (_state == PanelState.OPEN) {
			showCallback(null);
		} else if (_state == PanelState.CLOSING) {
			_hideCallback += show;
		}
	}

	public void hide(CallBackDelegate callback) {
		_hideCallback = callback;
		hide();
	}

	public void hide() {
		if (_state == PanelState.NONE) {
			_state = gameObject.activeSelf ? PanelState.OPEN : PanelState.CLOSED;
		}

		if (_state == PanelState.OPEN) {
			if (bhvHide != null) {
				_state = PanelState.CLOSING;
				bhvHide.eBehaviourFinished -= hideCallback; 
				bhvHide.eBehaviourFinished += hideCallback;
				bhvHide.startBehaviour();
			} else {
				hideCallback(null);
			}
		} else if (_state == PanelState.CLOSED) {
			hideCallback(null);
		} else if (_state == PanelState.OPENING) {
			_showCallback += hide;
		}
	}

	public bool isHidden() {
		if (_state == PanelState.NONE) {
			return !gameObject.activeSelf;
		}
		// A panel mid-hide already counts as hidden, and one mid-show does not.
		return _state == PanelState.CLOSING || _state == PanelState.CLOSED;
	}

	void hideCallback(kgANode bhv) {
		_state = PanelState.CLOSED;
		gameObject.SetActive(false);
		if (bhvHide != null) {
			bhvHide.eBehaviourFinished -= hideCallback; 
		}
		if (_hideCallback != null) {
			_hideCallback();
			_hideCallback = null;
		}
	}
	void showCallback(kgANode bhv) {
		_state = PanelState.OPEN;
		if (bhvShow != null) {
			bhvShow.eBehaviourFinished -= showCallback; 
		}
		if (_showCallback != null) {
			_showCallback();
			_showCallback = null;
		}
	}
}
