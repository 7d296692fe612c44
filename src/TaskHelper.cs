/*
 * Runs delayed, repeating and cross-thread work on the main thread from this component's Update.
 * The timed task list and the action queue are static, so every instance shares them. Each Update
 * drains the queued actions first and then counts down the timed tasks in milliseconds. Each
 * callback goes through Run, so an exception is logged and the other tasks continue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 定时任务和主线程派发，挂在 UIManager 上，任务都在它的 Update 里执行。
/// </summary>
public class TaskHelper : MonoBehaviour
{
    public class GameTaskCell
    {
        /* 置为 true 后任务不再执行 */
        public bool end;
        /// <summary>
        /// gapMills reloads the countdown for repeating tasks. leftMills is the time left, and it
        /// may go negative after a long frame.
        /// </summary>
        internal float gapMills;
        internal float leftMills;
        internal Action once;
        internal Action<GameTaskCell> round;

        public void Cancel()
        {
            end = true;
        }
    }

    /* 按下返回键时执行 */
    public static Action escapeAction;

    /// <summary>
    /// Unlike mainThreadActions, this list is used without a lock.
    /// </summary>
    static List<GameTaskCell> tasks = new List<GameTaskCell>();
    static Queue<Action> mainThreadActions = new Queue<Action>();

    /* waitMills 毫秒后执行一次 */
    public static GameTaskCell NewTask(float waitMills, Action call)
    {
        var cell = new GameTaskCell { gapMills = waitMills, leftMills = waitMills, once = call };
        tasks.Add(cell);
        return cell;
    }

    /* 从任意线程投递到主线程执行 */
    public static void NewTask(Action call)
    {
        lock (mainThreadActions)
        {
            mainThreadActions.Enqueue(call);
        }
    }

    /* 每隔 gapMills 毫秒执行一次，直到 end 或 Cancel */
    public static GameTaskCell NewRoundTask(float gapMills, Action<GameTaskCell> call)
    {
        var cell = new GameTaskCell { gapMills = gapMills, leftMills = gapMills, round = call };
        tasks.Add(cell);
        return cell;
    }

    List<AudioSource> audioSources = new List<AudioSource>();

    /* 取一个空闲的 AudioSource，没有就新加一个 */
    public AudioSource GetAudioSource()
    {
        // The first source that is not playing is reused, including one that was handed out but
        // not started yet.
        foreach (var source in audioSources)
        {
            if (!source.isPlaying)
            {
                return source;
            }
        }
        var newSource = gameObject.AddComponent<AudioSource>();
        newSource.playOnAwake = false;
        audioSources.Add(newSource);
        return newSource;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            escapeAction?.Invoke();
        }

        // Each action is taken under the lock but run outside it, so a running action can queue
        // more, and those run in this same loop.
        while (true)
        {
            Action call;
            lock (mainThreadActions)
            {
                if (mainThreadActions.Count == 0)
                {
                    break;
                }
                call = mainThreadActions.Dequeue();
            }
            Run(call);
        }

        float delta = Time.deltaTime * 1000f;
        // The count is taken once, so tasks added by callbacks start ticking next frame. RemoveAll
        // keeps them because they have not ended.
        int count = tasks.Count;
        for (int i = 0; i < count; i++)
        {
            var cell = tasks[i];
            if (cell.end)
            {
                continue;
            }
            // Example: gap 100 ms and a 250 ms frame give leftMills -150, so the round runs twice
            // and 50 ms remain until the next run.
            cell.leftMills -= delta;
            // Checking end lets a round callback that calls Cancel stop the remaining catch-up
            // runs.
            while (cell.leftMills <= 0 && !cell.end)
            {
                if (cell.round != null)
                {
                    cell.leftMills += cell.gapMills;
                    Run(() => cell.round(cell));
                }
                else
                {
                    // end is set before once runs, so it runs only one time even if it throws.
                    cell.end = true;
                    Run(cell.once);
                }
            }
        }
        // Removes finished tasks, and also ones cancelled from outside during the frame.
        tasks.RemoveAll(cell => cell.end);
    }

    /* 一个任务出错只记日志，不影响其它任务 */
    static void Run(Action call)
    {
        try
        {
            call();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }
}
