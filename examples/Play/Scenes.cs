// Stands in for the Unity player and the two scenes of the build: scene 0 holds the hot update
// object, scene 1 the object with UIManager and the network services. Both are built from the
// scripts that sit in them; everything else the game builds itself from the prefabs.
using System;
using ILRuntimeAdapter;
using UnityEngine;
using UnityEngine.UI;

namespace Play
{
    public static class Scenes
    {
        /// <summary>
        /// Registers the two scenes with the player. loginPort: the login server on this machine;
        /// bundleHost: host:port of the asset bundle HTTP server; resourcesRoot: src/Resources.
        /// </summary>
        public static void Setup(int loginPort, string bundleHost, string resourcesRoot)
        {
            Player.ResourcesRoot = resourcesRoot;
            AssetBundleUpdate.Host = bundleHost;
            Player.AddScene(0, "HotUpdate", BuildHotUpdate);
            Player.AddScene(1, "Game", () => BuildGame(loginPort));
        }

        static void BuildHotUpdate()
        {
            var canvas = new GameObject("Canvas");
            var hotUpdate = Child(canvas, "HotUpdate");
            var dialog = Child(hotUpdate, "Dialog");
            Child(dialog, "btnOk", typeof(Button));
            Child(dialog, "btnCancel", typeof(Button));
            dialog.SetActive(false);
            Child(Child(hotUpdate, "pgsDownloader"), "val", typeof(Image));
            hotUpdate.AddComponent<HotUpdate>();
        }

        static void BuildGame(int loginPort)
        {
            var canvas = new GameObject("Canvas");
            var ui = Child(canvas, "UI");
            ui.SetActive(false);
            ui.AddComponent<UIManager>();
            ui.AddComponent<AudioSource>();
            ui.AddComponent<LogicService>();
            ui.AddComponent<ChatService>();
            var login = ui.AddComponent<LoginService>();
            login.loginAddr = "127.0.0.1";
            login.loginPort = loginPort;
            ui.SetActive(true);
        }

        static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name, components);
            go.transform.SetParent(parent.transform, false);
            return go;
        }
    }
}
