/*
 * Provides a lazily created singleton event bus keyed by string. On first access every EType value
 * is registered under its enum name. The EType overloads can therefore index the dictionary
 * directly. The string overloads create an empty EmEvent for any unknown key before acting.
 * Listeners are parameterless Actions held by EmEvent, which runs them in the order they were
 * added.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventManager
{
    private static EventManager singleton;
    private Dictionary<string, EmEvent> _eventDict;

    private Dictionary<string, List<Action<object>>> _selfEvet;

    public EventManager()
    {
    }

    /// <summary>
    /// The first read builds both dictionaries and fills them before handing out the instance.
    /// </summary>
    public static EventManager Singleton
    {
        get
        {
            if (singleton == null)
            {
                singleton = new EventManager();
                singleton._eventDict = new Dictionary<string, EmEvent>();
                singleton._selfEvet = new Dictionary<string, List<Action<object>>>();
                singleton.InitManager();
                Debug.Log("init event manager");
            }

            return singleton;
        }
    }

    private void InitManager()
    {
        CreateManager();
    }

    private void CreateManager()
    {
        // Each key is the enum name, so EType.LevelUp and the string "LevelUp" refer to the same
        // event.
        foreach (EType t in Enum.GetValues(typeof(EType)))
        {
            _eventDict.Add(t.ToString(), new EmEvent());
        }
    }

    public enum EType
    {
        ZeroTime_Out, //0点时刷新
        AttributeChange, //属性改变
        BulletinChange, //公共广播
        DrugChange, //药品变更
        NewChat,
        NewMail_Received,
        Mail_StateChanged,
        LevelUp,
        InstanceMapChange,
        ItemChangeChange
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    /// <param name="eventType">事件类型</param>
    /// <param name="listener">委托函数</param>
    public static void Add(EType eventType, Action listener)
    {
        // EType keys always exist after initialisation, so no lookup check is needed here.
        Singleton._eventDict[eventType.ToString()].AddListener(listener);
    }

    public static void Add(string eventType, Action listener)
    {
        // Unknown names are added rather than rejected, so a string event can gain listeners
        // before anything invokes it.
        if (!Singleton._eventDict.ContainsKey(eventType))
        {
            Singleton._eventDict.Add(eventType, new EmEvent());
        }

        Singleton._eventDict[eventType].AddListener(listener);
    }

    /// <summary>
    /// 删除监听
    /// </summary>
    /// <param name="eventType">事件类型</param>
    /// <param name="listener">委托函数</param>
    public static void Remove(EType eventType, Action listener)
    {
        Singleton._eventDict[eventType.ToString()].RemoveListener(listener);
    }

    public static void Remove(string eventType, Action listener)
    {
        // Even Remove, Clear and Invoke add an empty entry for an unknown name. Invoking a name
        // nobody listens to therefore does nothing.
        if (!Singleton._eventDict.ContainsKey(eventType))
        {
            Singleton._eventDict.Add(eventType, new EmEvent());
        }

        Singleton._eventDict[eventType].RemoveListener(listener);
    }


    /// <summary>
    /// 清除对应类型的所有监听 调用者需要注意使用
    /// </summary>
    /// <param name="eventType"></param>
    public static void Clear(EType eventType)
    {
        Singleton._eventDict[eventType.ToString()].ClearListener();
    }

    public static void Clear(string eventType)
    {
        if (!Singleton._eventDict.ContainsKey(eventType))
        {
            Singleton._eventDict.Add(eventType, new EmEvent());
        }

        Singleton._eventDict[eventType].ClearListener();
    }

    public static void Invoke(EType eventType)
    {
        Singleton._eventDict[eventType.ToString()].Invoke();
    }

    public static void Invoke(string eventType)
    {
        if (!Singleton._eventDict.ContainsKey(eventType))
        {
            Singleton._eventDict.Add(eventType, new EmEvent());
        }

        Singleton._eventDict[eventType].Invoke();
    }
}
