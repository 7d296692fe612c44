/*
 * Wraps Unity's console logging behind the static show flag, which starts false; each method
 * writes only while the flag is true.
 */
using System;
using UnityEngine;
public class LoggerHelper
{
	static bool show = false;

	/// <summary>
	/// 打印错误日志
	/// </summary>
	public static void Error(string error)
	{
		if (show)
		{
			UnityEngine.Debug.LogError(error);
		}
	}

	public static void Debug(string v)
	{
		if (show)
		{
			UnityEngine.Debug.Log(v);
		}
	}

	public static void Except(Exception ex, string path)
	{
		if (show)
		{
			UnityEngine.Debug.LogException(ex);
			UnityEngine.Debug.Log(path);
		}
	}

	public static void Warning(string v)
	{
		if (show)
		{
			UnityEngine.Debug.LogWarning(v);
		}
	}
}
