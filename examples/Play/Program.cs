// The start of the game on this machine: registers the scenes, loads scene 0 and runs the
// player's console on standard input. With --servers the stand-in servers run in the same process.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Play
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int loginPort = 9001;
            string bundleHost = "127.0.0.1:9004";
            string resourcesRoot = FindResourcesRoot();
            bool servers = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--servers": servers = true; break;
                    case "--login": loginPort = int.Parse(args[++i]); break;
                    case "--bundles": bundleHost = args[++i]; break;
                    case "--resources": resourcesRoot = args[++i]; break;
                }
            }
            if (servers)
            {
                GameServer.Servers.Start(loginPort, 9002, 9003, int.Parse(bundleHost.Substring(bundleHost.LastIndexOf(':') + 1)));
            }
            Scenes.Setup(loginPort, bundleHost, resourcesRoot);
            SceneManager.LoadScene(0);
            Player.RunConsole(Console.In, Console.Out);
        }

        /// <summary>src/Resources of the repository: above the program or the current folder, else
        /// that of the repository the program was built from.</summary>
        public static string FindResourcesRoot()
        {
            foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var path = Path.Combine(dir.FullName, "src", "Resources");
                    if (File.Exists(Path.Combine(path, "prefabs.txt")))
                    {
                        return path;
                    }
                }
            }
            var repo = typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "RepoRoot").Value;
            return Path.Combine(repo, "src", "Resources");
        }
    }
}
