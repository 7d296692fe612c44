// Stand-in for UnityEngine.SceneManagement: scenes come from the player's scene table
// (Player.AddScene). A load happens at the start of the next frame: the roots of the current scene
// are destroyed (DontDestroyOnLoad ones stay), the scene's build callback makes the new roots
// (their Awake/OnEnable run), then sceneLoaded fires; Start follows before the first Update.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Unity's LoadSceneMode also has Additive; only Single exists here, so each load replaces the
    /// whole scene.
    /// </summary>
    public enum LoadSceneMode
    {
        Single = 0,
    }

    public struct Scene
    {
        readonly int m_Handle;
        readonly string m_Name;
        readonly int m_BuildIndex;

        internal Scene(int handle, string name, int buildIndex)
        {
            m_Handle = handle;
            m_Name = name;
            m_BuildIndex = buildIndex;
        }

        public string name => m_Name;

        public int buildIndex => m_BuildIndex;

        public GameObject[] GetRootGameObjects()
        {
            return m_Handle == SceneManager.s_Active.m_Handle ? Engine.SceneRoots.ToArray() : new GameObject[0];
        }
    }

    public static class SceneManager
    {
        internal sealed class Entry
        {
            public int Index;
            public string Name;
            public Action Build;
        }

        internal static readonly List<Entry> s_Table = new List<Entry>();
        internal static Scene s_Active = new Scene(0, "", -1);
        static int s_Handles;
        static Entry s_Pending;
        static AsyncOperation s_PendingOp;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => s_Active;

        public static void LoadScene(int sceneBuildIndex) => Queue(s_Table.Find(e => e.Index == sceneBuildIndex), sceneBuildIndex.ToString());

        public static void LoadScene(string sceneName) => Queue(s_Table.Find(e => e.Name == sceneName), sceneName);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex);
            return s_PendingOp;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            return s_PendingOp;
        }

        static void Queue(Entry entry, string what)
        {
            if (entry == null)
            {
                Debug.LogError("Scene '" + what + "' couldn't be loaded because it has not been added to the player's scene table");
                s_PendingOp = null;
                return;
            }
            s_Pending = entry;
            s_PendingOp = new AsyncOperation();
        }

        internal static void RunPendingLoad()
        {
            var entry = s_Pending;
            var op = s_PendingOp;
            if (entry == null)
            {
                return;
            }
            s_Pending = null;
            s_PendingOp = null;
            foreach (var root in Engine.SceneRoots.ToArray())
            {
                Engine.DestroyNow(root);
            }
            s_Active = new Scene(++s_Handles, entry.Name, entry.Index);
            try
            {
                entry.Build();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            op.m_Done = true;
            try
            {
                sceneLoaded?.Invoke(s_Active, LoadSceneMode.Single);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
