/*
 * Static extension helpers for Unity UI code. They cover early-exit iteration over lists, arrays
 * and dictionaries, child lookup by path, LitJson decoding and encoding, attaching a BtnPress
 * handler, and removing a Button. Apart from the static time-unit fields, the methods share no
 * state, and each call stands alone.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

#region 扩展方法功能

public static class Utils
{
    /// <summary>
    /// Calls a on each element in order and stops at the first false result. A null callback does
    /// nothing. Count is read once before the loop, so elements appended by a are not visited.
    /// </summary>
    public static void Each<T>(this List<T> list, Func<T, bool> a)
    {
        if (a == null)
        {
            return;
        }

        var l = list.Count;
        if (l == 0)
        {
            return;
        }

        for (var i = 0; i < l; ++i)
        {
            if (!a(list[i]))
            {
                break;
            }
        }
    }

    public static void Each<T>(this T[] list, Func<T, bool> a)
    {
        if (a == null)
        {
            return;
        }

        var l = list.Length;
        if (l == 0)
        {
            return;
        }

        for (var i = 0; i < l; ++i)
        {
            if (!a(list[i]))
            {
                break;
            }
        }
    }

    /// <summary>
    /// Stops at the first false result. Modifying the dictionary inside a makes the foreach
    /// enumerator throw.
    /// </summary>
    public static void Each<T1, T2>(this Dictionary<T1, T2> m, Func<T1, T2, bool> a)
    {
        if (a == null)
        {
            return;
        }

        foreach (var item in m)
        {
            if (!a(item.Key, item.Value))
            {
                break;
            }
        }
    }

    /// <summary>
    /// Reuses a BtnPress already on the object, or adds one, so repeated calls do not stack
    /// components.
    /// </summary>
    public static BtnPress OnPress(this Transform obj, Action call, int gap = 100)
    {
        var comp = obj.GetComponent<BtnPress>();
        if (comp == null)
        {
            comp = obj.gameObject.AddComponent<BtnPress>();
        }

        comp.OnPressStart(call, gap);
        return comp;
    }
    
    const string rootCanvasPath = "Canvas";
    public static GameObject GetCanvas()
    {
        return rootCanvasPath.GetRootObjInScene();
    }
    

    
    /// <summary>
    /// Each field is built from the one declared above it, so the declaration order is needed for
    /// static initialisation. For example, OneDayMills = 60 × 60 × 24 × 1000 = 86,400,000.
    /// </summary>
    public static long OneMinSec = 60L;
    public static long OneHourSec = OneMinSec * 60L;
    public static long OneDaySec = OneHourSec * 24L;

    public static long OneMinMills = OneMinSec * 1000L;
    public static long OneHourMills = OneMinMills * 60L;

    public static long OneDayMills = OneHourMills * 24L;

    /// <summary>
    /// 字符串转枚举类型
    /// </summary>
    public static T StringConvertToEnum<T>(string name)
    {
        return (T) Enum.Parse(typeof(T), name);
    }

    /// <summary>
    /// 根据path 获取脚本类
    /// </summary>
    public static T Find<T>(this Transform transform, string path) where T : UnityEngine.Object
    {
        // When the child path is missing, this logs the path and parent name and returns
        // default(T).
        var trans = transform.Find(path);
        if (trans == null)
        {
            Debug.LogError(path + " of parent " + transform.name + " not found in root,please check for child Path");
            return default(T);
        }

        return trans.GetComponent<T>();
    }

    /// <summary>
    /// This overload has no null check, so a missing child makes GetComponent run on a null
    /// Transform and throw.
    /// </summary>
    public static T Find<T>(this GameObject obj, string path)
    {
        return obj.transform.Find(path).GetComponent<T>();
    }

    public static Transform Find(this GameObject obj, string path)
    {
        return obj.transform.Find(path);
    }

    /// <summary>
    /// A parse failure logs the exception with the input JSON appended and returns default(T)
    /// instead of throwing.
    /// </summary>
    public static T DecodeJson<T>(string json)
    {
        try
        {
            return JsonMapper.ToObject<T>(json);
        }
        catch (Exception e)
        {
            Debug.LogError(e + json);
            return default(T);
        }
    }

    public static string EncodeObject(object obj)
    {
        // Strings are returned as they are rather than serialised as quoted JSON strings.
        if (obj is string)
            return (string) obj;
        return JsonMapper.ToJson(obj);
    }

    /// <summary>
    /// 移除按钮的点击事件组件
    /// </summary>
    public static void ButtonUnset(this Transform obj)
    {
        var btn = obj.GetComponent<Button>();
        if (btn == null)
        {
            return;
        }

        // Only the Button component is destroyed, at the end of the frame. The GameObject and its
        // other components remain.
        UnityEngine.Object.Destroy(btn);
    }
}

#endregion
