/*
 * Holds each view at most once and subscribes to its order-changed event while it is held. An add
 * or an order change marks the list unsorted, and the next updateAllViews re-sorts by
 * updatePriority, highest first, before calling triggerUpdate. The sort is stable, so equal
 * priorities keep insertion order. Both passes iterate a copy and skip views removed during the
 * pass. The late pass keeps the current order and does not re-sort.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Aktualisiert seine Views nach updatePriority, die höchste zuerst.
/// </summary>
public class kgViewManager : kgIViewManager {

	private List<kgIViewController> _views = new List<kgIViewController>();
	private bool _sorted = true;

	public void addView(kgIViewController view) {
		if (!_views.Contains(view)) {
			_views.Add(view);
			view.eViewOrderChanged += viewOrderChangedHandler;
			_sorted = false;
		}
	}

	public void removeView(kgIViewController view) {
		if (_views.Remove(view)) {
			view.eViewOrderChanged -= viewOrderChangedHandler;
		}
	}

	public void updateAllViews(float dTime) {
		if (!_sorted) {
			_views = _views.OrderByDescending(view => view.updatePriority).ToList();
			_sorted = true;
		}
		foreach (kgIViewController view in _views.ToArray()) {
			if (_views.Contains(view)) {
				view.triggerUpdate(dTime);
			}
		}
	}

	public void updateAllViewsLate(float dTime) {
		foreach (kgIViewController view in _views.ToArray()) {
			if (_views.Contains(view)) {
				view.triggerLateUpdate(dTime);
			}
		}
	}

	private void viewOrderChangedHandler() {
		_sorted = false;
	}
}
