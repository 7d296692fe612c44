// Stand-in for Unity's authored prefabs: Resources.Load<GameObject>(path) builds a placeholder prefab
// from the prefab map (Player.ResourcesRoot/prefabs.txt), the nodes that carry scripts, list
// templates, toggle groups and nodes that start inactive. Format:
//   [resource/path]            section
//   node/path  Type ... inactive group=<node path>     ("." = the prefab root)
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    internal static class PrefabMap
    {
        static Dictionary<string, List<string[]>> s_Sections;
        static string s_LoadedFrom;

        static Dictionary<string, List<string[]>> Sections
        {
            get
            {
                var file = Player.ResourcesRoot == null ? null : Path.Combine(Player.ResourcesRoot, "prefabs.txt");
                if (s_Sections == null || s_LoadedFrom != file)
                {
                    s_Sections = new Dictionary<string, List<string[]>>();
                    s_LoadedFrom = file;
                    if (file != null && File.Exists(file))
                    {
                        List<string[]> cur = null;
                        foreach (var raw in File.ReadAllLines(file, Encoding.UTF8))
                        {
                            var line = raw.Trim();
                            if (line.Length == 0 || line.StartsWith("#"))
                            {
                                continue;
                            }
                            if (line.StartsWith("[") && line.EndsWith("]"))
                            {
                                cur = new List<string[]>();
                                s_Sections[line.Substring(1, line.Length - 2).Trim()] = cur;
                                continue;
                            }
                            cur?.Add(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                        }
                    }
                }
                return s_Sections;
            }
        }

        // A prefab asset: not in the scene, so nothing on it wakes until an instance is active.
        internal static GameObject Build(string path)
        {
            var slash = path.LastIndexOf('/');
            var root = GameObject.CreateNode(slash < 0 ? path : path.Substring(slash + 1), null, true);
            if (!Sections.TryGetValue(path, out var lines))
            {
                // Build makes a bare root node for a path the map has no section for, whereas
                // Unity's Resources.Load returns null for a path with no asset.
                return root;
            }
            var groups = new List<(GameObject node, string group)>();
            foreach (var tokens in lines)
            {
                var node = Node(root, tokens[0]);
                for (int i = 1; i < tokens.Length; i++)
                {
                    var token = tokens[i];
                    if (token == "inactive")
                    {
                        node.m_ActiveSelf = false;
                    }
                    else if (token.StartsWith("group="))
                    {
                        groups.Add((node, token.Substring("group=".Length)));
                    }
                    else
                    {
                        node.AddComponent(TypeOf(token, path));
                    }
                }
            }
            foreach (var (node, group) in groups)
            {
                node.GetComponent<Toggle>().group = Node(root, group).GetComponent<ToggleGroup>();
            }
            return root;
        }

        static GameObject Node(GameObject root, string path)
        {
            var cur = root.transform;
            if (path == ".")
            {
                return root;
            }
            foreach (var part in path.Split('/'))
            {
                Transform next = null;
                foreach (var c in cur.m_Children)
                {
                    if (c.name == part)
                    {
                        next = c;
                        break;
                    }
                }
                cur = next ?? GameObject.CreateNode(part, cur, true).transform;
            }
            return cur.gameObject;
        }

        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        // A component type by full name or by class name (project scripts, then Unity's own).
        static Type TypeOf(string name, string prefab)
        {
            if (s_Types.TryGetValue(name, out var found))
            {
                return found;
            }
            Type best = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (var t in types)
                {
                    if (t == null || !typeof(Component).IsAssignableFrom(t) || t.IsAbstract)
                    {
                        continue;
                    }
                    if (t.FullName == name)
                    {
                        best = t;
                        break;
                    }
                    if (t.Name == name && (best == null || (best.Namespace != null && t.Namespace == null)))
                    {
                        best = t;
                    }
                }
                if (best != null && best.FullName == name)
                {
                    break;
                }
            }
            if (best == null)
            {
                throw new InvalidOperationException("prefabs.txt [" + prefab + "]: no component type named " + name);
            }
            s_Types[name] = best;
            return best;
        }
    }
}
