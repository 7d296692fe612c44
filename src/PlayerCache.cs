/*
 * Saves and reads single values in PlayerPrefs. StoreInUnity encodes the value with
 * Utils.EncodeObject and saves to disk at once. RestoreInUnity returns the stored text as is when
 * T is string, and otherwise decodes a one-element T[] and takes its first element.
 */
using UnityEngine;

/// <summary>
/// 本地存档，存在 PlayerPrefs 里。字符串原样保存，其它值用 LitJson 包成一个元素的数组保存，
/// 所以存的是 double 也可以按 float 读回来。
/// </summary>
public static class PlayerCache
{
    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public static void StoreInUnity<T>(string key, T value)
    {
        if (value is string)
        {
            PlayerPrefs.SetString(key, Utils.EncodeObject(value));
        }
        else
        {
            PlayerPrefs.SetString(key, Utils.EncodeObject(new T[] { value }));
        }
        PlayerPrefs.Save();
    }

    public static T RestoreInUnity<T>(string key)
    {
        string text = PlayerPrefs.GetString(key, "");
        if (typeof(T) == typeof(string))
        {
            return (T)(object)text;
        }
        // A missing key reads as "" here, so every non-string type falls back to default(T). A
        // decoded array that is null or empty falls back the same way.
        if (text == "")
        {
            return default(T);
        }
        var arr = Utils.DecodeJson<T[]>(text);
        return arr == null || arr.Length == 0 ? default(T) : arr[0];
    }
}
