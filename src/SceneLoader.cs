/*
 * Loads scenes by name or build index and runs one stored callback after loading. The target and
 * callback are static, so only one load is tracked at a time, and a newer call overwrites the
 * pending callback. The async coroutines must be started by a MonoBehaviour. They store the
 * AsyncOperation, and this component's Update starts WaitTask when progress reaches 100%. WaitTask
 * then runs the callback after 0.1 seconds. A SceneLoader instance, kept across loads by Awake,
 * must be present for that to happen.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    private static string curLoadSceneName = null;
    private static int curLoadSceneLevel = 0;
    private static Action curAction = null;
    private static Thread thread;
    private static AsyncOperation async;
    private static bool invoke = false;
    
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        // Low priority makes background loading take less time per frame, so async loads run more
        // slowly but disturb the current scene less.
        Application.backgroundLoadingPriority = UnityEngine.ThreadPriority.Low;
    }

    public static AsyncOperation GetAsync()
    {
        return async;
    }

    public static void LoadScene(string sceneName, Action action = null)
    {
        SceneManager.LoadScene(sceneName);
        curLoadSceneName = sceneName;
        curAction = action;
        SceneManager.sceneLoaded += loadedNameEve;
    }

    public static void LoadScene(int level, Action action = null)
    {
        SceneManager.LoadScene(level);
        curLoadSceneLevel = level;
        curAction = action;
        SceneManager.sceneLoaded += loadedLevelEve;
    }

    public static System.Collections.IEnumerator LoadAsyncScene(string sceneName, Action action = null)
    {
        curLoadSceneName = sceneName;
        curAction = action;
        SceneManager.sceneLoaded += loadedNameEve;
        // Waits until the end of the current frame before starting the load.
        yield return new WaitForEndOfFrame();
        async = SceneManager.LoadSceneAsync(sceneName);
        yield return async;
    }

    public static System.Collections.IEnumerator LoadAsyncScene(int level, Action action = null)
    {
        curLoadSceneLevel = level;
        curAction = action;
        SceneManager.sceneLoaded += loadedLevelEve;
        yield return new WaitForEndOfFrame();
        async = SceneManager.LoadSceneAsync(level);
        yield return async;
    }

    static void loadedNameEve(Scene s, LoadSceneMode l)
    {
        if (s.name == curLoadSceneName)
        {
            invoke = true;
        }
    }

    static void loadedLevelEve(Scene s, LoadSceneMode l)
    {
        if (s.buildIndex == curLoadSceneLevel)
        {
            invoke = true;
        }
    }

    private void Update()
    {
        // The int cast means this fires only at full progress: 0.999 becomes 99.9, truncated to
        // 99, so it is not finished yet.
        if (invoke || (async != null && (int) (async.progress * 100) == 100))
        {
            // Clearing async first makes this block run once per load.
            async = null;
            // WaitTask is static, but it needs this instance to host the coroutine.
            StartCoroutine(WaitTask(0.1f));
            invoke = false;
        }
    }

    public static System.Collections.IEnumerator WaitTask(float sec)
    {
        yield return new WaitForSeconds(sec);
        curAction?.Invoke();
        curAction = null;
        SceneManager.sceneLoaded -= loadedNameEve;
        SceneManager.sceneLoaded -= loadedLevelEve;
    }
}
