/*
 * Loads one typed asset from an AssetBundle and hands it to every registered callback. The load is
 * driven by a coroutine running on the game singleton.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class kgAssetLoader<T> where T : UnityEngine.Object {
	
	private T _loadedAsset = null;

	private List<Action<T>> _callbacks = new List<Action<T>>();

	public kgAssetLoader( AssetBundle assetBundle, string assetName, Action<T> callback )
	{
		this.addCallback(callback);
		// StartCoroutine runs load up to its first yield before returning. The asset is therefore
		// already set when the constructor returns, but queued callbacks run only one frame later.
		kgAGame.instance.StartCoroutine(this.load(assetBundle, assetName));
	}

	public bool loaded
	{
		get{ return (_loadedAsset != null); }
	}

	public T asset
	{
		get{ return _loadedAsset; }
	}

	/// <summary>
	/// Once loaded is true, a new callback is invoked at once rather than queued.
	/// </summary>
	public void addCallback(Action<T> callback)
	{
		// A null result from LoadAsset leaves loaded false, so callbacks added later are still
		// queued.
		if (this.loaded) {
			callback(this._loadedAsset);
		} else {
			this._callbacks.Add(callback);
		}
	}

	/// <summary>
	/// Asynchrone coroutine loader with bundle.
	/// </summary>
	private IEnumerator load( AssetBundle bundle, string name )
	{
		kgAGame.instance.logger.info("start loading asset: " + name+" bundle: "+bundle.ToString(), null, kgELogMsgTag.ALL);
		// LoadAsset is synchronous, so the asset is in place before the first yield.
		this._loadedAsset = bundle.LoadAsset<T>(name);
		kgAGame.instance.logger.info("finished loading asset: " + name, null, kgELogMsgTag.ALL);
		yield return null;
			
		foreach (Action<T> cb in this._callbacks)
		{
			cb(this._loadedAsset);
		}
		// Clearing the list prevents a callback from running twice.
		this._callbacks.Clear();
		yield return null;
	}
}
