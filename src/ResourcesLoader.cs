/*
 * Loads prefabs, sprites, atlases and sounds through Load, adding folder prefixes such as
 * "prefab_p/" and "sound_p/". LoadAtlas keeps each atlas's sprites, sorted by the number found in
 * their names, in atlasMap, and uses pooled SrcBean objects as temporary sort entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.U2D;


public static partial class ResourcesLoader
{
	private static Dictionary<string, object> prefabsCache = new Dictionary<string, object>();
	private static Dictionary<string, Sprite[]> atlasMap = new Dictionary<string, Sprite[]>();

	public static Transform LoadPrefab(string path, System.Action<GameObject> prefab, bool store = true)
	{
		var go = Load<GameObject>("prefab_p/" + path, null, store);
		if (go == null)
		{
			Debug.LogWarning("Not Found Prefab " + path);
			// The callback still runs, with null, when the prefab is missing, so callers must
			// handle a null GameObject.
			if (prefab != null)
			{
				prefab(go);
			}
			return null;
		}
		if (prefab != null)
		{
			prefab(go);
		}
		return go.transform;
	}

	//加载一个图集的所有图像，按照名称排序一次
	public static Sprite[] LoadAtlas(string path, Action<Sprite[]> call = null, bool store = true)
	{
		// A cached atlas is returned as is, and the callback runs immediately.
		if (atlasMap.ContainsKey(path))
		{
			var res = atlasMap[path];
			if (call != null)
			{
				call(res);
			}
			return res;
		}
		var com = Load<SpriteAtlas>(path, null, false);
		if (com == null)
		{
			Debug.LogError("图集资源不存在" + path);
			return null;
		}
		var result = UtilsExtend.AllSprite(com);
		List<SrcBean> sortResult = new List<SrcBean>();
		foreach (var v in result)
		{
			sortResult.Add(SrcBean.ReadOne(v));
		}

		//冒泡排序
		for (int i = 0; i < sortResult.Count; i++)
		{
			var has = false;
			// Sorts by nameNum in ascending order, stopping early after a pass with no swaps;
			// nameNum values 10 then 2 are swapped so 2 comes first.
			for (int j = 0; j < sortResult.Count - 1; j++)
			{
				var one = sortResult[j];
				var next = sortResult[j + 1];
				if (one.nameNum > next.nameNum)
				{
					sortResult[j] = next;
					sortResult[j + 1] = one;
					has = true;
				}
			}
			if (!has)
			{
				break;
			}
		}

		//还原结果
		for (int i = 0; i < sortResult.Count; i++)
		{
			// The sorted sprites are written back into the same array, and each bean goes back to
			// the pool once it has been read.
			result[i] = sortResult[i].obj as Sprite;
			sortResult[i].Return();
		}

		atlasMap[path] = result;
		if (call != null)
		{
			call(result);
		}
		return result;
	}


	public static Sprite LoadAtlasSprite(string path, string spriteName)
	{
		var atlas = Load<SpriteAtlas>(path);
		if (atlas == null)
		{
			Debug.LogWarning(path + " not found in resource");
			return null;
		}
		return atlas.GetSprite(spriteName);
	}

	public static Transform getItemSlotPrefab()
	{
		return LoadPrefab("item/itemSlot");
	}

	public static AudioClip GetSound(string path, Action<AudioClip> action = null)
	{
		return Load<AudioClip>("sound_p/" + path, action);
	}

	public static Transform LoadPrefab(string path)
	{
		var go = Load<GameObject>("prefab_p/" + path, null, true);
		if (go == null)
		{
			Debug.LogError("prefab not found in ：" + path);
			return null;
		}
		return go.transform;
	}

	/// <summary>
	/// 获取背包头像框
	/// </summary>
	public static Sprite GetRoleFrameImage(string name)
	{
		var atlas = Load<SpriteAtlas>("common_p/role");
		return atlas.GetSprite(name);
	}

	public static Sprite LoadItemImg(this int itemId)
	{
		var config = itemId.GetConfigById<PlanTable.Item>();
		if (config == null) return null;
		var atlas = Load<SpriteAtlas>($"item_p/item");
		return atlas.GetSprite(config.Looks);
	}
}

class SrcBean : IComparable<SrcBean>
{
	/// <summary>
	/// Beans are reused across LoadAtlas calls; Return clears the fields before queuing the bean
	/// again.
	/// </summary>
	static Queue<SrcBean> pool = new Queue<SrcBean>();
	public static SrcBean ReadOne(UnityEngine.Object obj)
	{
		if (pool.Count > 0)
		{
			var bean = pool.Dequeue();
			bean.obj = obj;
			bean.nameNum = UtilsExtend.FindDigit(obj.name);
			return bean;
		}
		else
		{
			return new SrcBean
			{
				obj = obj,
				nameNum = UtilsExtend.FindDigit(obj.name)
			};
		}
	}

	public void Return()
	{
		obj = null;
		nameNum = 0;
		pool.Enqueue(this);
	}

	public object obj;

	public int nameNum;

	public int CompareTo(SrcBean other)
	{
		if (nameNum > other.nameNum)
		{
			return 1;
		}
		else if (nameNum < other.nameNum)
		{
			return -1;
		}
		return 0;
	}
}
