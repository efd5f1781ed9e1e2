/*
 * Keeps a deck of cards, each with a whole-number knowledge level, and hands out the least-known
 * card. _priorities pairs each card's index in _cards with its level. After every level change it
 * is re-sorted by level, with random order among equal levels, so position 0 then holds a
 * lowest-level card. _currentPriorityID is a position in that list: the get methods set or read
 * it, and cardSucceeded or cardFailed change the level at that position, re-sort and move the
 * cursor back to 0.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class kgCardbox<T> : kgICardbox<T> {

	private List<T> _cards = new List<T>();
	private List<KeyValuePair<int, int>> _priorities = new List<KeyValuePair<int, int>>();
	
	private int _currentPriorityID = 0;
	
	public kgCardbox() : base() {
	}

	
	/// <summary>
	/// Replaces the whole deck by copying the entries into the box's own list. Every card gets
	/// level 0 in card order, with no shuffle, and the cursor points at the first card.
	/// </summary>
	public void addCards(List<T> cards) {
		Debug.Log("addcards");
		_cards.Clear();
		_priorities.Clear();
		_currentPriorityID = 0;
		for (int i = 0; i < cards.Count; i++) {
			_cards.Add(cards[i]);
			_priorities.Add(new KeyValuePair<int, int>(i, 0));
		}
	}
	
	public T getCard() {
		int key = _priorities[_currentPriorityID].Key;
		return _cards[key];
	}
	
	/// <summary>
	/// Finds the allowed card index with the lowest level. On a tie, a coin flip decides whether
	/// the later match replaces the current pick. Example: allowed {2,5} with levels 1 and 0
	/// selects the position that holds card 5.
	/// </summary>
	public T getCard(List<int> onlyFromThoseIDs) {
		int lowestPriorityFromAllowed = -1;
		foreach (int index in onlyFromThoseIDs) {
			for (int i = 0; i < _priorities.Count; i++) {
				KeyValuePair<int, int> pair = _priorities[i];
				if (pair.Key == index) {
					if (lowestPriorityFromAllowed == -1 || _priorities[lowestPriorityFromAllowed].Value > pair.Value) {
						lowestPriorityFromAllowed = i;	
					}
					else if (_priorities[lowestPriorityFromAllowed].Value == pair.Value) {
						if (Random.Range(0,2) == 1) {
							lowestPriorityFromAllowed = i;
						}
					}
				}
			}
		}
		
		_currentPriorityID = lowestPriorityFromAllowed;
		return getCard();
	}
	
	public void cardSucceeded() {
		_priorities[_currentPriorityID] = new KeyValuePair<int, int>(_priorities[_currentPriorityID].Key, _priorities[_currentPriorityID].Value + 1);
		sortCards();
	}
	
	/// <summary>
	/// Levels never drop below 0, so a failure at level 0 leaves the order and the cursor
	/// unchanged.
	/// </summary>
	public void cardFailed() {
		if (_priorities[_currentPriorityID].Value == 0)
			return;
		
		_priorities[_currentPriorityID] = new KeyValuePair<int, int>(_priorities[_currentPriorityID].Key, _priorities[_currentPriorityID].Value - 1);
		sortCards();
	}
	
	public int getKnowledgeLevel() {
		
		return _priorities[_currentPriorityID].Value;
	}
	
	/// <summary>
	/// The result is indexed by card index, not by sorted position.
	/// </summary>
	public int[] getKnowledgeLevels() {
		int[] returnValue = new int[_cards.Count];
		for (int i = 0; i < _cards.Count;i++) {
			foreach (KeyValuePair<int,int> pair in _priorities) {
				if (pair.Key == i) {
					returnValue[i] = pair.Value;	
				}
			}
		}
		
		return returnValue;
	}
	
	/// <summary>
	/// levels[i] applies to card i. Entries past the card count match no pair and are ignored.
	/// </summary>
	public void setKnowledgeLevels(int[] levels) {
		for (int i = 0; i < levels.Length; i++) {
			for (int j = 0; j < _priorities.Count; j++) {
				if (_priorities[j].Key == i) {
					_priorities[j] = new KeyValuePair<int, int>(i, levels[i]);	
				}
			}
		}
		sortCards();
	}
	
	private void sortCards() {
		_currentPriorityID = 0;
		// The random secondary key shuffles cards that share a level, so equal-level cards come
		// out in a different order after each sort.
		_priorities = _priorities.OrderBy(pair => pair.Value).ThenBy(pair => Random.Range(0f, 1f)).ToList();
	}
}
