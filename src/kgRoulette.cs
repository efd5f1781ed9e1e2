using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Roulette aus Fächern, deren Größe die Wahrscheinlichkeit bestimmt, mit der ihr Wert gezogen wird.
/// </summary>
public class kgRoulette<T> {

	private List<KeyValuePair<T, int>> _pockets = new List<KeyValuePair<T, int>>();
	private int _size = 0;

	public void addPocket(T value, int size) {
		_pockets.Add(new KeyValuePair<T, int>(value, size));
		_size += size;
	}

	public T spinRoulette() {
		int ball = Random.Range(0, _size);
		foreach (KeyValuePair<T, int> pocket in _pockets) {
			if (ball < pocket.Value) {
				return pocket.Key;
			}
			ball -= pocket.Value;
		}
		return default(T);
	}
}
