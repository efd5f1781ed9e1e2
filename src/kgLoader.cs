/*
 * Loads named bundles from the streaming assets folder in a coroutine, one name per frame,
 * skipping names already loaded, and then calls the callback. loadAsset looks up a loaded bundle,
 * so it throws KeyNotFoundException for a name whose loading has not finished. unloadLocalBundles
 * unloads every bundle with false, which keeps the assets already loaded, and empties the
 * dictionary.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Lädt die AssetBundles aus Application.streamingAssetsPath und die Assets daraus.
/// </summary>
public class kgLoader : MonoBehaviour {

	private Dictionary<string, AssetBundle> _bundles = new Dictionary<string, AssetBundle>();

	public void fetchLocalBundles(CallBackDelegate callback, string[] bundleNames) {
		StartCoroutine(loadLocalBundles(callback, bundleNames));
	}

	private IEnumerator loadLocalBundles(CallBackDelegate callback, string[] bundleNames) {
		foreach (string bundleName in bundleNames) {
			if (!_bundles.ContainsKey(bundleName)) {
				_bundles.Add(bundleName, AssetBundle.LoadFromFile(Application.streamingAssetsPath + "/" + bundleName));
			}
			yield return null;
		}
		callback();
	}

	public void loadAsset<T>(string bundleName, string assetName, Action<T> callback) where T : UnityEngine.Object {
		new kgAssetLoader<T>(_bundles[bundleName], assetName, callback);
	}

	public void unloadLocalBundles() {
		foreach (AssetBundle bundle in _bundles.Values) {
			bundle.Unload(false);
		}
		_bundles.Clear();
	}
}
