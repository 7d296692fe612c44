/*
 * Extension and static helpers: big-endian int bytes, DES encryption, reuse of child nodes for
 * list views, number and duration text, hex colors, scene and node lookups, and EventTrigger
 * setup. ReloadViewListWithOldChild and CloseAllChild work as a pair. A fill pass starts at index
 * 0, which hides every child, and each call activates and fills one child and returns the next
 * index.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;

public static class UtilsExtend
{
    /* int 转为大端字节序的 4 个字节 */
    public static byte[] IntoBytesBigEnd(this int v)
    {
        // 258 gives {0, 0, 1, 2}, the same byte order TcpNet uses to read its headers.
        return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
    }

    /* DES 加密 (CBC, PKCS7) */
    public static byte[] EncryptFromBytes(this byte[] data, byte[] key, byte[] iv)
    {
        using (DES des = DES.Create())
        {
            // DES takes an 8-byte key and IV, and other sizes are rejected when assigned.
            des.Key = key;
            des.IV = iv;
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            using (ICryptoTransform encryptor = des.CreateEncryptor())
            {
                // PKCS7 always adds padding, so 10 bytes encrypt to 16 and 16 bytes to 24.
                return encryptor.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
    #region 列表

    /* 复用 parent 下第 index 个子节点，没有就复制第一个子节点；激活后填充，返回下一个位置 */
    public static int ReloadViewListWithOldChild(this Transform parent, int index, Action<Transform> fill)
    {
        return ReloadViewListWithOldChild(parent, index, null, fill);
    }

    /* 复用 parent 下第 index 个子节点，没有就在 parent 下复制 prefab（为空时用第一个子节点）；index 为 0 时先隐藏所有子节点 */
    public static int ReloadViewListWithOldChild(this Transform parent, int index, Transform prefab, Action<Transform> fill)
    {
        // Children beyond the last index filled in this pass stay hidden.
        if (index == 0)
        {
            parent.CloseAllChild();
        }
        Transform child;
        if (index < parent.childCount)
        {
            child = parent.GetChild(index);
        }
        else
        {
            // With no children and no prefab, GetChild(0) throws. The clone is appended last, so
            // it lands at position index only when index equals childCount, which consecutive
            // calls give.
            child = UnityEngine.Object.Instantiate(prefab != null ? prefab : parent.GetChild(0), parent);
        }
        // The child is activated before fill, so fill works on an active object.
        child.gameObject.SetActive(true);
        fill(child);
        return index + 1;
    }

    /* 隐藏所有子节点，留给 ReloadViewListWithOldChild 复用 */
    public static void CloseAllChild(this Transform parent, bool flag = true)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
    }

    /* 遍历子节点，f 返回 false 时停止 */
    public static void AllChild(this Transform parent, Func<Transform, bool> f)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            if (!f(parent.GetChild(i)))
            {
                break;
            }
        }
    }

    public static TV GetValue<TK, TV>(this Dictionary<TK, TV> map, TK key)
    {
        TV val;
        // A missing key gives default(TV), and a null key throws ArgumentNullException.
        map.TryGetValue(key, out val);
        return val;
    }

    #endregion

    #region 文本

    public static string ColorText(this string s, string color)
    {
        // Unity rich-text tag, so color is a name or a "#rrggbb" value.
        return "<color=" + color + ">" + s + "</color>";
    }

    /* "ed9e5d" 或 "1C96D4ff" */
    public static Color HexToColor(string hex)
    {
        // Expects no leading '#', which makes parsing throw FormatException, and a string shorter
        // than 6 characters throws ArgumentOutOfRangeException.
        byte r = Convert.ToByte(hex.Substring(0, 2), 16);
        byte g = Convert.ToByte(hex.Substring(2, 2), 16);
        byte b = Convert.ToByte(hex.Substring(4, 2), 16);
        byte a = hex.Length >= 8 ? Convert.ToByte(hex.Substring(6, 2), 16) : (byte)255;
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }

    public static string NumShow(this int n)
    {
        return NumShowChinese(n);
    }

    public static string NumShow(this long n)
    {
        return NumShowChinese(n);
    }

    /* 12345 -> 1.23万, 150000000 -> 1.5亿（两位小数，舍去） */
    public static string NumShowChinese(this long n)
    {
        if (n >= 100000000L)
        {
            // Integer division truncates first: 123456789 / 1000000 = 123, giving "1.23亿", and
            // 19999 gives "1.99万", not 2万.
            return (n / 1000000L / 100.0).ToString("0.##") + "亿";
        }
        if (n >= 10000L)
        {
            return (n / 100L / 100.0).ToString("0.##") + "万";
        }
        // Negative numbers are below both thresholds and print as plain digits.
        return n.ToString();
    }

    public static string NumShowChinese(this int n)
    {
        return NumShowChinese((long)n);
    }

    public static bool IsEmpty(this string s)
    {
        return string.IsNullOrEmpty(s);
    }

    /* 去掉名字里的数字 */
    public static string replaceAllDigt(this string s)
    {
        // Only ASCII 0-9 are removed.
        return Regex.Replace(s, "[0-9]", "");
    }

    /* 名字里最后一段数字，没有为 0 */
    public static int FindDigit(string name)
    {
        // RightToLeft finds the last run of digits: "a12b345" gives 345. A run too long for an int
        // throws OverflowException.
        var m = Regex.Match(name, "[0-9]+", RegexOptions.RightToLeft);
        return m.Success ? int.Parse(m.Value) : 0;
    }

    #endregion

    #region 时间

    public static long OneHourSec
    {
        get { return Utils.OneHourSec; }
    }

    public static long OneMinSec
    {
        get { return Utils.OneMinSec; }
    }

    public static long CurTimeOfSeconds()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /* 秒数 -> 1天2小时3分4秒 / 3分4秒 / 4秒 */
    public static string GetDay(this long seconds)
    {
        // A negative duration shows as "0秒".
        if (seconds < 0)
        {
            seconds = 0;
        }
        long day = seconds / Utils.OneDaySec;
        long hour = seconds % Utils.OneDaySec / Utils.OneHourSec;
        long min = seconds % Utils.OneHourSec / Utils.OneMinSec;
        long sec = seconds % Utils.OneMinSec;
        // Once the largest nonzero unit is chosen, every smaller unit is printed even when it is
        // zero.
        if (day > 0)
        {
            return $"{day}天{hour}小时{min}分{sec}秒";
        }
        if (hour > 0)
        {
            return $"{hour}小时{min}分{sec}秒";
        }
        if (min > 0)
        {
            return $"{min}分{sec}秒";
        }
        return $"{sec}秒";
    }

    public static string GetDay(this int seconds)
    {
        return GetDay((long)seconds);
    }

    /* 毫秒时间戳 -> 本地时间 */
    public static string ConvertStringToDateTime(long time, string format)
    {
        // The time is in milliseconds and is shown in the device's local time zone.
        return DateTimeOffset.FromUnixTimeMilliseconds(time).LocalDateTime.ToString(format);
    }

    /* 秒时间戳 -> 本地时间 */
    public static string TimeStampeToDateTimeString(long time)
    {
        return DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime.ToString("yyyy-MM-dd HH:mm");
    }

    #endregion

    #region 节点

    /* 按名字找当前场景的根节点 */
    public static GameObject GetRootObjInScene(this string name)
    {
        // Only root objects of the active scene are searched, and the first match wins.
        foreach (var go in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            if (go.name == name)
            {
                return go;
            }
        }
        return null;
    }

    public static Transform Extend(this Transform t)
    {
        return t;
    }

    public static void SetUI(this GameObject obj, UIManager.UIType type)
    {
        UIManager.SetUI(obj, type);
    }

    /* 当前点击（指针）位置，转换到 t 的本地坐标 */
    public static Vector3 CurClickPosition(this Transform t, bool flag)
    {
        // The pointer's screen position is passed as a world point.
        return t.InverseTransformPoint(Input.mousePosition);
    }

    /* 什么都不做、持续 sec 秒的 tween，目标是 t（DOKill(t) 可以杀掉） */
    public static Tween WaitForSeconds(this Transform t, float sec)
    {
        float val = 0;
        return DOTween.To(() => val, x => val = x, 1f, sec).SetTarget(t);
    }

    /* 复制到剪贴板 */
    public static void CopyToClibord(string s)
    {
        GUIUtility.systemCopyBuffer = s;
    }

    /* 从 from 指向 to 的 Z 轴旋转 */
    public static Quaternion AngleByVector(Vector3 from, Vector3 to)
    {
        var dir = to - from;
        // Atan2 measures from the +X axis, so a direction of (0, 1) gives 90 degrees.
        return Quaternion.Euler(new Vector3(0, 0, Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg));
    }

    public static Sprite[] AllSprite(SpriteAtlas atlas)
    {
        var sprites = new Sprite[atlas.spriteCount];
        atlas.GetSprites(sprites);
        return sprites;
    }

    #endregion

    #region 事件

    /* 给节点加一个事件，同类事件替换旧的 */
    public static void OnEvent(this Transform t, EventTriggerType type, Action<BaseEventData> call)
    {
        var trigger = t.GetComponent<EventTrigger>();
        if (trigger == null)
        {
            trigger = t.gameObject.AddComponent<EventTrigger>();
        }
        // Removes existing entries for this event type, so repeated calls do not stack handlers.
        trigger.triggers.RemoveAll(e => e.eventID == type);
        var entry = new EventTrigger.Entry();
        entry.eventID = type;
        entry.callback.AddListener(data => call(data));
        trigger.triggers.Add(entry);
    }

    public static void EventCancel(Transform t)
    {
        var trigger = t.GetComponent<EventTrigger>();
        if (trigger != null)
        {
            // Clears every event type but keeps the EventTrigger component.
            trigger.triggers.Clear();
        }
    }

    #endregion
}
