/*
 * Plays a sprite sequence on the Image on the same object. SetClips resets all playback state and
 * shows the first frame, and setNativeSize and OnComplete are chained after it because SetClips
 * clears them. Update adds up frame time and steps the index, and at each pass past the last frame
 * it wraps or stops and then fires the callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 序列帧动画：按 speed（帧/秒）在同一节点的 Image 上轮换 frames。
/// 每播完一轮调用一次 OnComplete 的回调；loop 为 false 时停在最后一帧。
/// </summary>
public class SrcAnimator : MonoBehaviour
{
    Image image;
    Sprite[] frames = new Sprite[0];
    int speed = 10;
    bool loop = true;
    bool nativeSize;
    float scale = 1;
    Action onComplete;
    float time;
    int index;
    bool playing;

    public SrcAnimator SetClips(Sprite[] frames, int speed = 10, bool loop = true)
    {
        // A null array becomes an empty one. Playback still runs, so the callback keeps firing
        // once per frame interval while nothing is shown.
        this.frames = frames ?? new Sprite[0];
        this.speed = speed;
        this.loop = loop;
        nativeSize = false;
        scale = 1;
        onComplete = null;
        time = 0;
        index = 0;
        playing = true;
        ShowFrame();
        return this;
    }

    public SrcAnimator setNativeSize(float scale = 1)
    {
        nativeSize = true;
        this.scale = scale;
        ShowFrame();
        return this;
    }

    public void SetSpeed(int speed)
    {
        this.speed = speed;
    }

    public void OnComplete(Action call)
    {
        onComplete = call;
    }

    void ShowFrame()
    {
        if (image == null)
        {
            image = GetComponent<Image>();
        }
        if (image == null || index >= frames.Length)
        {
            return;
        }
        image.sprite = frames[index];
        if (nativeSize)
        {
            image.SetNativeSize();
            var rect = GetComponent<RectTransform>();
            // SetNativeSize resets the size on every frame, so the scale applies once to each
            // frame's own size and never compounds.
            rect.sizeDelta = rect.sizeDelta * scale;
        }
    }

    void Update()
    {
        // A speed of 0 or below pauses playback without resetting the index or time.
        if (!playing || speed <= 0)
        {
            return;
        }
        time += Time.deltaTime;
        float frameTime = 1f / speed;
        // Counting at least one frame lets an empty sequence still finish rounds and call back.
        int count = Math.Max(frames.Length, 1);
        while (time >= frameTime)
        {
            time -= frameTime;
            index++;
            // With 3 frames, indexes 1 and 2 are shown in turn. The next step makes it 3, which
            // wraps to 0 or stays at 2 when not looping.
            if (index < count)
            {
                ShowFrame();
                continue;
            }
            // 一轮播完
            if (loop)
            {
                index = 0;
            }
            else
            {
                index = count - 1;
                playing = false;
            }
            ShowFrame();
            // Leftover time is dropped and the loop exits, so a long frame hitch completes at most
            // one round per Update.
            time = 0;
            onComplete?.Invoke();
            break;
        }
    }
}
