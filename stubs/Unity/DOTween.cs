// Stand-in for DOTween (DG.Tweening): tweens that run over frames, linearly (the ease is accepted
// and ignored), from the value their target has when they start. SetDelay, SetLoops (Restart and
// Yoyo, -1 = forever), OnUpdate, OnComplete, SetTarget, Play/Pause, Kill and DOKill work as in
// DOTween, and DOTween.To tweens a float; as in its safe mode a tween whose target is destroyed is
// killed silently.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear = 1,
        OutSine = 3,
        InOutExpo = 18,
        InOutFlash = 33,
    }

    public enum LoopType
    {
        Restart = 0,
        Yoyo = 1,
    }

    public static class DOTween
    {
        public static bool useSafeMode = true;
        public static bool debugMode;

        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
        {
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            TweenManager.ToFloat(null, () => getter(), x => setter(x), endValue, duration);
    }

    public abstract class Tween
    {
        internal object m_Target;
        internal float m_Duration;
        internal float m_Delay;
        internal int m_Loops = 1;
        internal LoopType m_LoopType;
        internal TweenCallback m_OnUpdate;
        internal TweenCallback m_OnComplete;
        internal bool m_Playing = true;
        internal bool m_Killed;
        bool m_Started;
        float m_DelayElapsed;
        float m_Position;
        int m_CompletedLoops;

        // Reads the start value; applies progress 0..1 of one loop.
        internal abstract void Startup();
        internal abstract void Apply(float t);

        internal void Update(float dt)
        {
            if (m_Killed || !m_Playing)
            {
                return;
            }
            // useSafeMode is never read: a destroyed UnityEngine.Object target ends the tween
            // silently here even with safe mode off, where DOTween would let the resulting error
            // through.
            if (m_Target is UnityEngine.Object o && o == null)
            {
                m_Killed = true;
                return;
            }
            if (m_DelayElapsed < m_Delay)
            {
                m_DelayElapsed += dt;
                if (m_DelayElapsed < m_Delay)
                {
                    return;
                }
                dt = m_DelayElapsed - m_Delay;
            }
            if (!m_Started)
            {
                m_Started = true;
                Startup();
            }
            m_Position += dt;
            bool finished = false;
            if (m_Duration <= 0)
            {
                finished = m_Loops >= 0;
                m_CompletedLoops = Math.Max(m_Loops, 1);
                m_Position = 0;
            }
            else
            {
                while (m_Position >= m_Duration)
                {
                    m_CompletedLoops++;
                    if (m_Loops >= 0 && m_CompletedLoops >= m_Loops)
                    {
                        finished = true;
                        break;
                    }
                    m_Position -= m_Duration;
                }
            }
            if (finished)
            {
                Apply(EndProgress());
            }
            else
            {
                var t = m_Duration <= 0 ? 1 : m_Position / m_Duration;
                Apply(m_LoopType == LoopType.Yoyo && m_CompletedLoops % 2 == 1 ? 1 - t : t);
            }
            m_OnUpdate?.Invoke();
            if (finished && !m_Killed)
            {
                m_Killed = true;
                m_OnComplete?.Invoke();
            }
        }

        // Where the last loop ends: a Yoyo with an even number of loops ends where it began.
        float EndProgress() => m_LoopType == LoopType.Yoyo && m_Loops > 0 && m_Loops % 2 == 0 ? 0 : 1;

        internal void Complete()
        {
            if (m_Killed || m_Loops < 0)
            {
                return;
            }
            if (!m_Started)
            {
                m_Started = true;
                Startup();
            }
            Apply(EndProgress());
            m_Killed = true;
            m_OnComplete?.Invoke();
        }
    }

    public abstract class Tweener : Tween
    {
    }

    internal sealed class ValueTweener<T> : Tweener
    {
        readonly Func<T> m_Get;
        readonly Action<T> m_Set;
        readonly Func<T, T, float, T> m_Lerp;
        readonly Func<T, T> m_End;
        T m_From;
        T m_To;

        // end(from) gives the end value once the start value is known.
        internal ValueTweener(object target, Func<T> get, Action<T> set, Func<T, T> end, Func<T, T, float, T> lerp, float duration)
        {
            m_Target = target;
            m_Get = get;
            m_Set = set;
            m_End = end;
            m_Lerp = lerp;
            m_Duration = duration;
            TweenManager.Add(this);
        }

        internal override void Startup()
        {
            m_From = m_Get();
            m_To = m_End(m_From);
        }

        internal override void Apply(float t) => m_Set(m_Lerp(m_From, m_To, t));
    }

    internal static class TweenManager
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();

        internal static void Add(Tween t) => s_Tweens.Add(t);

        internal static void Update(float dt)
        {
            foreach (var t in s_Tweens.ToArray())
            {
                try
                {
                    t.Update(dt);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    t.m_Killed = true;
                }
            }
            s_Tweens.RemoveAll(t => t.m_Killed);
        }

        internal static int Kill(object target, bool complete)
        {
            int n = 0;
            foreach (var t in s_Tweens.ToArray())
            {
                if (!t.m_Killed && ReferenceEquals(t.m_Target, target))
                {
                    if (complete)
                    {
                        t.Complete();
                    }
                    t.m_Killed = true;
                    n++;
                }
            }
            return n;
        }

        internal static Tweener ToFloat(object target, Func<float> get, Action<float> set, float end, float duration) =>
            new ValueTweener<float>(target, get, set, _ => end, (a, b, t) => a + (b - a) * t, duration);

        internal static Tweener ToVector(object target, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end, float duration) =>
            new ValueTweener<Vector3>(target, get, set, end, Vector3.Lerp, duration);

        internal static Tweener ToColor(object target, Func<Color> get, Action<Color> set, Func<Color, Color> end, float duration) =>
            new ValueTweener<Color>(target, get, set, end, UnityEngine.Color.Lerp, duration);
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// The ease is dropped, so a tween given no ease also runs linearly, whereas DOTween's
        /// default ease is OutQuad.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween => t;

        public static T SetRecyclable<T>(this T t) where T : Tween => t;

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.m_Target = target;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.m_Delay = delay;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.m_Loops = loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.m_Loops = loops;
            t.m_LoopType = loopType;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_OnUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_OnComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (complete)
            {
                t.Complete();
            }
            t.m_Killed = true;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            t.m_Playing = true;
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.m_Playing = false;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false) => TweenManager.Kill(target, complete);

        /// <summary>
        /// snapping is ignored here and in the other move shortcuts; in DOTween, true rounds the
        /// tweened values to whole numbers.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            TweenManager.ToVector(target, () => target.localPosition, v => target.localPosition = v, _ => endValue, duration);

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            TweenManager.ToFloat(target, () => target.localPosition.x, x => { var p = target.localPosition; p.x = x; target.localPosition = p; }, endValue, duration);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            TweenManager.ToFloat(target, () => target.localPosition.y, y => { var p = target.localPosition; p.y = y; target.localPosition = p; }, endValue, duration);

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false) =>
            TweenManager.ToFloat(target, () => target.localPosition.z, z => { var p = target.localPosition; p.z = z; target.localPosition = p; }, endValue, duration);

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            TweenManager.ToVector(target, () => target.position, v => target.position = v, _ => endValue, duration);

        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration) =>
            new ValueTweener<Quaternion>(target, () => target.localRotation, q => target.localRotation = q, _ => endValue, Quaternion.Lerp, duration);

        // The scale swings around its start by `punch`, dying away, and ends where it began.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            // elasticity is ignored and vibrato only sets how many half swings the sine makes; for
            // example, vibrato 10 at t = 0.05 gives sin(0.5π)·0.95 = 0.95, so the scale is start +
            // 0.95·punch.
            Vector3 from = default;
            return new ValueTweener<float>(target, () => { from = target.localScale; return 0f; },
                t => target.localScale = from + punch * (float)(Math.Sin(t * Math.Max(vibrato, 1) * Math.PI) * (1 - t)),
                _ => 1f, (a, b, t) => t, duration);
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOColor(this Image target, Color endValue, float duration) =>
            TweenManager.ToColor(target, () => target.color, c => target.color = c, _ => endValue, duration);

        /// <summary>
        /// DOTween blends this with other blendable color tweens on the same Image by adding their
        /// changes; here it overwrites the color exactly as DOColor does, so two running at once
        /// fight.
        /// </summary>
        public static Tweener DOBlendableColor(this Image target, Color endValue, float duration) =>
            TweenManager.ToColor(target, () => target.color, c => target.color = c, _ => endValue, duration);

        public static Tweener DOFade(this Image target, float endValue, float duration) =>
            TweenManager.ToColor(target, () => target.color, c => target.color = c, c => new Color(c.r, c.g, c.b, endValue), duration);

        public static Tweener DOFade(this Text target, float endValue, float duration) =>
            TweenManager.ToColor(target, () => target.color, c => target.color = c, c => new Color(c.r, c.g, c.b, endValue), duration);

        public static Tweener DOFillAmount(this Image target, float endValue, float duration) =>
            TweenManager.ToFloat(target, () => target.fillAmount, f => target.fillAmount = f, endValue, duration);

        /// <summary>
        /// snapping is ignored here too, as in the move shortcuts.
        /// </summary>
        public static Tweener DOVerticalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false) =>
            TweenManager.ToFloat(target, () => target.verticalNormalizedPosition, f => target.verticalNormalizedPosition = f, endValue, duration);

        public static Tweener DOHorizontalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false) =>
            TweenManager.ToFloat(target, () => target.horizontalNormalizedPosition, f => target.horizontalNormalizedPosition = f, endValue, duration);
    }
}
