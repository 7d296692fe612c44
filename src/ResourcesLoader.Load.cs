/*
 * Wraps Resources loading with an optional lookup in the shared prefabsCache, while LoadAll goes
 * straight to Resources and caches nothing.
 */
using System;
using UnityEngine;

public static partial class ResourcesLoader
{
	/// <summary>
	/// 同步加载资源，加载完调用 call；store 为 true 时缓存在 prefabsCache 里。
	/// </summary>
	public static T Load<T>(string path, Action<T> call = null, bool store = false) where T : UnityEngine.Object
	{
		T res;
		object cached;
		// The != here is UnityEngine.Object's operator, so a destroyed cached object counts as
		// missing and is loaded again. A live entry is reused even when store is false.
		if (prefabsCache.TryGetValue(path, out cached) && cached is T old && old != null)
		{
			res = old;
		}
		else
		{
			res = Resources.Load<T>(path);
			if (store && res != null)
			{
				prefabsCache[path] = res;
			}
		}
		// call also runs when nothing was found, and then it receives null.
		if (call != null)
		{
			call(res);
		}
		return res;
	}

	public static T[] LoadAll<T>(string path) where T : UnityEngine.Object
	{
		return Resources.LoadAll<T>(path);
	}
}
