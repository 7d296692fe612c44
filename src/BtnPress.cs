/*
 * Turns a held button into a repeating action. PointerDown runs the callback once and starts a
 * countdown that Update drains by frame time. PointerUp or disabling the object stops it.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 长按按钮：按下时执行一次，按住期间每隔 gapMills 毫秒再执行一次，松开时执行 OnPressCancel 的回调。
/// </summary>
public class BtnPress : MonoBehaviour
{
    Action call;
    Action onRelease;
    int gapMills;
    bool pressing;
    /// <summary>
    /// Milliseconds left before the next repeat; each press resets it to gapMills.
    /// </summary>
    float leftMills;

    public void OnPressStart(Action call, int gapMills)
    {
        this.call = call;
        this.gapMills = gapMills;
        transform.OnEvent(EventTriggerType.PointerDown, _ =>
        {
            pressing = true;
            leftMills = this.gapMills;
            this.call?.Invoke();
        });
        transform.OnEvent(EventTriggerType.PointerUp, _ =>
        {
            pressing = false;
            onRelease?.Invoke();
        });
    }

    public void OnPressCancel(Action onRelease)
    {
        this.onRelease = onRelease;
    }

    void Update()
    {
        if (!pressing)
        {
            return;
        }
        leftMills -= Time.deltaTime * 1000f;
        // Catches up after long frames. With gapMills 100 and a 250 ms frame, leftMills goes from
        // 100 to -150, so two calls run and 50 remains.
        while (pressing && leftMills <= 0)
        {
            leftMills += gapMills;
            call?.Invoke();
        }
    }

    void OnDisable()
    {
        // Stops the repeats if the object is turned off mid-press; onRelease does not run in that
        // case.
        pressing = false;
    }
}
