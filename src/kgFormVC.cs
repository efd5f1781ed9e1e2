/*
 * Drives a multi-page form. setup builds or reuses one page view per model page and subscribes to
 * the form's events. pageForward and pageBackward move to the nearest page whose constraints all
 * pass, and they set finished when no later page qualifies. On finish, an optional behaviour tree
 * is started.
 */
using UnityEngine;
using System.Collections.Generic;

public class kgFormVC : kgAComponentViewController<kgIForm> 
{	
	public kgFormPageVC	pageTemplate;
	public RectTransform pageContainer;
	public kgBehaviourTreeVC bhvFormFinished;
	
	List<kgFormPageVC> 	_instantiatedPages = new List<kgFormPageVC>();
	
	override public void setup(){
		pageTemplate.gameObject.SetActive(false);
		for (int i = 0; i < entity.pages.Length; i++) {
			// Page views are created only when the pool is shorter than the page list. Views
			// beyond the page count keep their old entity but stay hidden.
			if (_instantiatedPages.Count < (i+1)) {
				kgFormPageVC inst = Object.Instantiate (pageTemplate);
				inst.transform.SetParent(pageContainer, false);
				// Each clone is inserted at the template's current index, which pushes the
				// template down. Clones therefore keep page order and sit before the template.
				inst.transform.SetSiblingIndex(pageTemplate.transform.GetSiblingIndex());
				_instantiatedPages.Add(inst);
			}
			_instantiatedPages[i].entity = entity.pages[i];
		}
		foreach (kgFormPageVC pageVC in _instantiatedPages) {
			pageVC.gameObject.SetActive(false);
		}
		//set handlers
		entity.eChangedPageIndex -= changedPageIndexHandler;
		entity.eChangedPageIndex += changedPageIndexHandler;
		entity.eFinished -= formFinishedHandler;
		entity.eFinished += formFinishedHandler;
		// Shows the current page right away, without waiting for an index change.
		changedPageIndexHandler();
	}
	
	public void pageForward(){
		int nextIndex = getNextPageIndex(entity.pageIndex);
		if (nextIndex != -1) {
			entity.pageIndex = nextIndex;
		}else{
			// There is no later page that passes, so the form is marked finished instead of
			// moving.
			entity.finished = true;
		}
	}
	
	public void pageBackward(){
		int nextIndex = getPreviousPageIndex(entity.pageIndex);
		if (nextIndex != -1) {
			// At the first reachable page, going backward does nothing.
			entity.pageIndex = nextIndex;
		}
	}
	
	private void changedPageIndexHandler(){
		for (int i = 0; i < _instantiatedPages.Count; i++) {
			// Only the view at pageIndex stays active, so pageIndex must refer to an existing page
			// view.
			_instantiatedPages[i].gameObject.SetActive( (entity.pageIndex == i ? true : false) );
		}
		_instantiatedPages[entity.pageIndex].selectFirst();
	}
	
	private void formFinishedHandler(){
		if (bhvFormFinished != null) {
			bhvFormFinished.startBehaviour();
		}
	}
	
	/// <summary>
	/// Recursively skips pages that have at least one failing constraint. Example: with four pages
	/// at index 0, page 1 failing and page 2 passing, the result is 2. From the last page the
	/// result is -1.
	/// </summary>
	private int getNextPageIndex( int current ){
		if (current < entity.pages.Length-1) {
			current++;
			foreach (kgIPageConstraint constraint in entity.pages[current].constraints) {
				// All of a page's constraints must pass, and the first failure skips to the next
				// page.
				if (constraint.evaluate(entity) == false) {
					return getNextPageIndex(current);
				}
			}
			return current;
		}
		return -1;
	}
	
	private int getPreviousPageIndex( int current ){
		// This mirrors the forward search, and index 0 yields -1.
		if (current > 0) {
			current--;
			foreach (kgIPageConstraint constraint in entity.pages[current].constraints) {
				if (constraint.evaluate(entity) == false) {
					return getPreviousPageIndex(current);
				}
			}
			return current;
		}
		return -1;
	}
}
