// Stand-in for Unity coroutines: Coroutine, YieldInstruction, WaitForSeconds, WaitForEndOfFrame and
// AsyncOperation. A coroutine runs at once up to its first yield; `yield return null` (or any other
// value) resumes next frame after Update, WaitForSeconds after the time has passed, a nested
// IEnumerator runs inside it, a Coroutine or AsyncOperation is waited for. Coroutines stop when their
// MonoBehaviour's object is deactivated or destroyed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;

        /// <summary>
        /// Unity reports rising progress while the operation runs; here progress is 0 until done
        /// and then 1.
        /// </summary>
        public float progress => m_Done ? 1f : 0f;
    }

    public sealed class Coroutine : YieldInstruction
    {
        static readonly List<Coroutine> s_Running = new List<Coroutine>();

        readonly MonoBehaviour m_Owner;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        bool m_Done;
        // what the coroutine waits for
        object m_Wait;
        int m_WaitFrame;
        float m_WaitUntil;

        Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(owner, routine);
            (owner.m_Coroutines ??= new List<Coroutine>()).Add(co);
            s_Running.Add(co);
            co.Step();
            return co;
        }

        internal void Stop()
        {
            if (m_Done)
            {
                return;
            }
            m_Done = true;
            m_Owner.m_Coroutines?.Remove(this);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            var list = owner.m_Coroutines;
            if (list == null)
            {
                return;
            }
            foreach (var co in list.ToArray())
            {
                co.Stop();
            }
        }

        void Step()
        {
            while (true)
            {
                var top = m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (m_Done)
                {
                    return;
                }
                if (!more)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0)
                    {
                        Stop();
                        return;
                    }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Wait = y;
                if (y is WaitForSeconds ws)
                {
                    m_WaitUntil = Time.time + ws.m_Seconds;
                }
                else if (y is WaitForEndOfFrame)
                {
                    m_WaitFrame = Engine.InFrame && !Engine.PastEndOfFrame ? Engine.FrameCount : Engine.FrameCount + 1;
                }
                else
                {
                    m_WaitFrame = Engine.FrameCount;
                }
                return;
            }
        }

        bool Ready()
        {
            switch (m_Wait)
            {
                case WaitForSeconds _:
                    return Time.time >= m_WaitUntil;
                case WaitForEndOfFrame _:
                    return false;
                case AsyncOperation op:
                    return op.m_Done;
                case Coroutine co:
                    return co.m_Done;
                default:
                    return Engine.FrameCount > m_WaitFrame;
            }
        }

        // After Update: resume every coroutine whose wait is over.
        internal static void RunFrame()
        {
            foreach (var co in s_Running.ToArray())
            {
                if (!co.m_Done && co.Ready())
                {
                    co.Step();
                }
            }
            s_Running.RemoveAll(c => c.m_Done);
        }

        internal static void RunEndOfFrame()
        {
            foreach (var co in s_Running.ToArray())
            {
                if (!co.m_Done && co.m_Wait is WaitForEndOfFrame && co.m_WaitFrame <= Engine.FrameCount)
                {
                    co.Step();
                }
            }
            s_Running.RemoveAll(c => c.m_Done);
        }
    }
}
