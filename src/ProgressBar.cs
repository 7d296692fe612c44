/*
 * Shows a countdown bar. Show finds the fill image and label once, then tweens the fill from full
 * to empty over sec seconds. The label shows the seconds left, measured by wall clock since Show
 * was called. When the tween completes, the bar hides and the optional callback runs.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
    private Image bar;
    private Text line;
    private bool init = false;
    public int leftSec;
    public int totalSec;

    private void load()
    {
        if (init) return;
        init = true;
        bar = Utils.Find<Image>(this.transform, "bar/val");
        line = Utils.Find<Text>(this.transform, "Text");
    }

    /// <summary>
    /// The line parameter hides the field of the same name, so the Text field is reached as
    /// this.line. For example, with sec 10 and 3 seconds gone, the label shows 7.
    /// </summary>
    public void Show(int sec, Action call = null, string line = "")
    {
        load();
        this.gameObject.SetActive(true);
        leftSec = sec;
        totalSec = sec;
        this.bar.fillAmount = 1;
        this.line.text = string.Format("剩余{0}秒后{1}", leftSec, line);
        var cur = UtilsExtend.CurTimeOfSeconds();
        bar.DOFillAmount(0, sec).SetEase(Ease.Linear).OnUpdate(() =>
        {
            var time = sec - (UtilsExtend.CurTimeOfSeconds() - cur);
            this.line.text = string.Format("剩余{0}秒后{1}", time, line);
            if (time <= 0)
            {
                // Killing with complete set to true finishes the tween, so OnComplete still hides
                // the bar and runs the callback.
                bar.DOKill(true);
            }
        }).OnComplete(() =>
        {
            this.gameObject.SetActive(false);
            if (call != null)
            {
                call();
            }
        });
    }

    /// <summary>
    /// Completes the tween early, which also hides the bar and fires the callback. Show must have
    /// run first, or bar is still null.
    /// </summary>
    public void End()
    {
        bar.DOKill(true);
    }
}
