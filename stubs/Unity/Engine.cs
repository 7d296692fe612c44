// Stand-in for the Unity engine's player loop: scene roots, the message life cycle
// (Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy, found by reflection on each
// component's class, private methods too), destruction at the end of the frame and the frame itself.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> SceneRoots = new List<GameObject>();
        internal static readonly List<GameObject> DontDestroyRoots = new List<GameObject>();
        static readonly LinkedList<Behaviour> s_Updating = new LinkedList<Behaviour>();
        static readonly List<Object> s_DestroyQueue = new List<Object>();

        internal static int FrameCount;
        internal static bool InFrame;
        internal static bool PastEndOfFrame;

        // ---- roots ----

        internal static void AddRoot(GameObject go)
        {
            go.m_Listed = true;
            SceneRoots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            go.m_Listed = false;
            SceneRoots.Remove(go);
            DontDestroyRoots.Remove(go);
        }

        internal static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null || !go.m_Listed)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            if (SceneRoots.Remove(go))
            {
                DontDestroyRoots.Add(go);
            }
        }

        // ---- messages ----

        sealed class Messages
        {
            public MethodInfo Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy;
        }

        static readonly Dictionary<Type, Messages> s_Messages = new Dictionary<Type, Messages>();

        static Messages MessagesOf(Type type)
        {
            if (!s_Messages.TryGetValue(type, out var m))
            {
                m = new Messages
                {
                    Awake = Find(type, "Awake"),
                    OnEnable = Find(type, "OnEnable"),
                    Start = Find(type, "Start"),
                    Update = Find(type, "Update"),
                    LateUpdate = Find(type, "LateUpdate"),
                    OnDisable = Find(type, "OnDisable"),
                    OnDestroy = Find(type, "OnDestroy"),
                };
                s_Messages[type] = m;
            }
            return m;
        }

        static MethodInfo Find(Type type, string name)
        {
            for (var t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
            {
                var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    return m;
                }
            }
            return null;
        }

        static void Call(MethodInfo m, Behaviour b)
        {
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        // ---- activation ----

        internal static void AwakeAndEnable(Behaviour b)
        {
            if (!b.m_Awoken)
            {
                b.m_Awoken = true;
                Call(MessagesOf(b.GetType()).Awake, b);
            }
            if (b.enabled && !b.m_EnableCalled && !b.m_Destroyed && b.gameObject.activeInHierarchy)
            {
                Enable(b);
            }
        }

        internal static void Enable(Behaviour b)
        {
            if (b.m_EnableCalled)
            {
                return;
            }
            b.m_EnableCalled = true;
            var m = MessagesOf(b.GetType());
            if (m.Start != null || m.Update != null || m.LateUpdate != null)
            {
                b.m_UpdateNode = s_Updating.AddLast(b);
            }
            Call(m.OnEnable, b);
        }

        internal static void Disable(Behaviour b)
        {
            if (!b.m_EnableCalled)
            {
                return;
            }
            b.m_EnableCalled = false;
            if (b.m_UpdateNode != null)
            {
                s_Updating.Remove(b.m_UpdateNode);
                b.m_UpdateNode = null;
            }
            Call(MessagesOf(b.GetType()).OnDisable, b);
        }

        // Awake (first time) and OnEnable for every component of a tree that just became active in
        // the hierarchy, parents first. State is re-checked at each step: scripts may change it.
        internal static void ActivateTree(GameObject go)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (var c in go.m_Components.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }
                if (c is Behaviour b && !b.m_Destroyed)
                {
                    AwakeAndEnable(b);
                }
            }
            foreach (var child in go.transform.m_Children.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }
                ActivateTree(child.m_GameObject);
            }
        }

        // OnDisable for every enabled component of a tree that just became inactive; its
        // coroutines stop.
        internal static void DeactivateTree(GameObject go)
        {
            foreach (var c in go.m_Components.ToArray())
            {
                if (c is Behaviour b)
                {
                    Disable(b);
                }
                if (c is MonoBehaviour mb)
                {
                    Coroutine.StopAll(mb);
                }
            }
            foreach (var child in go.transform.m_Children.ToArray())
            {
                DeactivateTree(child.m_GameObject);
            }
        }

        // ---- destruction ----

        internal static void QueueDestroy(Object obj)
        {
            // In this stub a Transform is skipped without any message, whereas Unity logs an error
            // that destroying a Transform is not allowed.
            if (obj == null || obj is Transform)
            {
                return;
            }
            s_DestroyQueue.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    DeactivateTree(go);
                }
                DestroyTree(go);
                var p = go.transform.m_Parent;
                if (p != null)
                {
                    p.m_Children.Remove(go.transform);
                }
                else
                {
                    RemoveRoot(go);
                }
            }
            else if (obj is Component c)
            {
                if (c is Behaviour b)
                {
                    Disable(b);
                    if (b.m_Awoken)
                    {
                        Call(MessagesOf(b.GetType()).OnDestroy, b);
                    }
                }
                if (c is MonoBehaviour mb)
                {
                    Coroutine.StopAll(mb);
                }
                c.gameObject.m_Components.Remove(c);
                c.m_Destroyed = true;
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (var c in go.m_Components.ToArray())
            {
                if (c is Behaviour b && b.m_Awoken)
                {
                    Call(MessagesOf(b.GetType()).OnDestroy, b);
                }
                if (c is MonoBehaviour mb)
                {
                    Coroutine.StopAll(mb);
                }
            }
            foreach (var child in go.transform.m_Children.ToArray())
            {
                DestroyTree(child.m_GameObject);
            }
            foreach (var c in go.m_Components)
            {
                c.m_Destroyed = true;
            }
            go.m_Destroyed = true;
        }

        // ---- the frame ----

        internal static void Frame()
        {
            FrameCount++;
            InFrame = true;
            PastEndOfFrame = false;
            Time.Advance();
            SceneManagement.SceneManager.RunPendingLoad();

            foreach (var b in Snapshot())
            {
                if (!b.m_Started && b.m_EnableCalled)
                {
                    b.m_Started = true;
                    Call(MessagesOf(b.GetType()).Start, b);
                }
            }
            foreach (var b in Snapshot())
            {
                if (b.m_Started && b.m_EnableCalled)
                {
                    Call(MessagesOf(b.GetType()).Update, b);
                }
            }
            DG.Tweening.TweenManager.Update(Time.deltaTime);
            Coroutine.RunFrame();
            foreach (var b in Snapshot())
            {
                if (b.m_Started && b.m_EnableCalled)
                {
                    Call(MessagesOf(b.GetType()).LateUpdate, b);
                }
            }
            Coroutine.RunEndOfFrame();
            PastEndOfFrame = true;
            while (s_DestroyQueue.Count > 0)
            {
                var list = s_DestroyQueue.ToArray();
                s_DestroyQueue.Clear();
                foreach (var o in list)
                {
                    DestroyNow(o);
                }
            }
            InFrame = false;
        }

        static Behaviour[] Snapshot()
        {
            var a = new Behaviour[s_Updating.Count];
            s_Updating.CopyTo(a, 0);
            return a;
        }
    }
}
