/*
 * Attaches itself to a GameObject and holds one callback. Call runs it once and clears it, so it
 * won't fire again until SetAction supplies a new one.
 */
using System;
using UnityEngine;

public class AnimationHelper : MonoBehaviour
{
    private Action action;
    private AnimationClip clips;

    public static AnimationHelper GetInstance(GameObject obj, AnimationClip clips, Action a)
    {
        var t = obj.AddComponent<AnimationHelper>();
        t.action = a;
        t.clips = clips;
        return t;
    }

    public void SetAction(Action a)
    {
        this.action = a;
    }

    public void Call()
    {
        if (action != null)
        {
            action();
            action = null;
        }
    }
}
