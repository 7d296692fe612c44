/*
 * Holds an ordered list of parameterless listeners. Adding a delegate that is already present is
 * ignored, so each distinct delegate runs once per Invoke. Null entries are skipped when invoking.
 */
using System;
using System.Collections.Generic;

public class EmEvent
{
    private List<Action> _allListener;

    public EmEvent()
    {
        _allListener = new List<Action>();
    }

    /// <summary>
    /// 绑定事件
    /// </summary>
    /// <param name="listener">委托函数</param>
    public void AddListener(Action listener)
    {
        // Contains uses delegate equality, so a new lambda instance counts as a different listener
        // even if its body is the same.
        if (_allListener.Contains(listener))
        {
            return;
        }

        _allListener.Add(listener);
    }

    /// <summary>
    /// 解绑事件 任何委托都需要解绑事件 eg:加载场景时 需要解绑事件
    /// </summary>
    /// <param name="listener"></param>
    public void RemoveListener(Action listener)
    {
        if (!_allListener.Contains(listener))
        {
            return;
        }

        _allListener.Remove(listener);
    }

    /// <summary>
    /// 解绑所有事件 慎重操作
    /// 场景事件会被隐式解绑 如果有事件需要回调且属于全局事件 使用此方法需谨慎
    /// </summary>
    public void ClearListener()
    {
        _allListener.Clear();
    }

    /// <summary>
    /// 回调事件
    /// </summary>
    public void Invoke()
    {
        // Listeners must not add to or remove from this event while it runs: changing a List
        // during foreach throws InvalidOperationException.
        foreach (var v in _allListener)
        {
            v?.Invoke();
        }
    }
}
