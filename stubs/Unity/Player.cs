// Stand-in for the Unity player (the host that runs a built game): the scene table, the frame
// loop on the calling thread, and a console of typed commands a user (or a test) drives the UI with:
//   tree [path]          the active hierarchy, with each node's text, input text, toggle state, sprite
//   click path           pointer down/up/click on the node (Button.onClick, Toggle, EventTrigger)
//   type path text       sets an InputField's text and ends the edit
//   toggle path on|off   sets a Toggle
//   slide path value     sets a Slider's value, as a drag does (onValueChanged)
//   open path            activates a node (as a button wired in the editor would)
//   wait seconds         runs frames for that long
//   quit
// A path is matched by its tail against full paths ("prelogin/loginBtn"); the first active match in
// hierarchy order wins. A segment "name[k]" picks the k-th (from 0) sibling of that name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UIToggle = UnityEngine.UI.Toggle;

namespace UnityEngine
{
    public static class Player
    {
        static string s_PlayerPrefsPath;
        static bool s_Quit;

        // Folder holding prefabs.txt (and text assets): <repo>/src/Resources.
        public static string ResourcesRoot { get; set; }

        // Folder for Application.persistentDataPath and streamingAssetsPath.
        public static string DataRoot { get; set; } = Path.Combine(Path.GetTempPath(), "unity-player");

        // The PlayerPrefs file; by default in persistentDataPath.
        public static string PlayerPrefsPath
        {
            get => s_PlayerPrefsPath ?? Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
            set => s_PlayerPrefsPath = value;
        }

        // True once Application.Quit has been called: no more frames run.
        public static bool HasQuit => s_Quit;

        internal static void Stop() => s_Quit = true;

        public static void AddScene(int index, string name, Action build)
        {
            SceneManager.s_Table.RemoveAll(e => e.Index == index);
            SceneManager.s_Table.Add(new SceneManager.Entry { Index = index, Name = name, Build = build });
        }

        // ---- frames ----

        public static void Frame()
        {
            if (!s_Quit)
            {
                Engine.Frame();
            }
        }

        // Runs frames, paced to the target frame rate (60 by default), for `seconds` of real time.
        public static void RunFor(double seconds)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            do
            {
                PacedFrame();
            }
            while (!s_Quit && clock.Elapsed.TotalSeconds < seconds);
        }

        static void PacedFrame()
        {
            var start = DateTime.UtcNow;
            Frame();
            var fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
            var left = 1000.0 / fps - (DateTime.UtcNow - start).TotalMilliseconds;
            if (left > 0)
            {
                Thread.Sleep((int)left);
            }
        }

        public static void Wait(double seconds) => RunFor(seconds);

        // ---- finding nodes ----

        static IEnumerable<GameObject> Roots()
        {
            foreach (var go in Engine.SceneRoots.ToArray())
            {
                yield return go;
            }
            foreach (var go in Engine.DontDestroyRoots.ToArray())
            {
                yield return go;
            }
        }

        static IEnumerable<GameObject> Walk(GameObject go, bool activeOnly)
        {
            if (activeOnly && !go.activeSelf)
            {
                yield break;
            }
            yield return go;
            foreach (var child in go.transform.m_Children.ToArray())
            {
                foreach (var n in Walk(child.m_GameObject, activeOnly))
                {
                    yield return n;
                }
            }
        }

        static IEnumerable<GameObject> All(bool activeOnly)
        {
            foreach (var root in Roots())
            {
                foreach (var n in Walk(root, activeOnly))
                {
                    yield return n;
                }
            }
        }

        static List<GameObject> Siblings(GameObject go)
        {
            var p = go.transform.m_Parent;
            if (p == null)
            {
                return new List<GameObject>(Roots());
            }
            return p.m_Children.ConvertAll(t => t.m_GameObject);
        }

        // k when the node shares its name with other siblings, else -1.
        static int SameNameIndex(GameObject go)
        {
            int index = -1, count = 0;
            foreach (var s in Siblings(go))
            {
                if (s.name == go.name)
                {
                    if (s == go)
                    {
                        index = count;
                    }
                    count++;
                }
            }
            return count > 1 ? index : -1;
        }

        static bool SegmentMatches(string segment, GameObject go)
        {
            if (segment.EndsWith("]"))
            {
                var open = segment.LastIndexOf('[');
                if (open > 0 && int.TryParse(segment.Substring(open + 1, segment.Length - open - 2), out var k))
                {
                    return go.name == segment.Substring(0, open) && Math.Max(0, SameNameIndex(go)) == k;
                }
            }
            return go.name == segment;
        }

        static bool TailMatches(string path, GameObject go)
        {
            var segments = path.Trim('/').Split('/');
            var t = go.transform;
            for (int i = segments.Length - 1; i >= 0; i--)
            {
                if (t == null || !SegmentMatches(segments[i], t.m_GameObject))
                {
                    return false;
                }
                t = t.m_Parent;
            }
            return true;
        }

        // The first active node in hierarchy order whose full path ends with `path`.
        public static GameObject Find(string path)
        {
            foreach (var go in All(true))
            {
                if (TailMatches(path, go))
                {
                    return go;
                }
            }
            return null;
        }

        // Like Find, but the node itself may be inactive (its parent active, if any such match).
        static GameObject FindToOpen(string path)
        {
            GameObject first = null;
            foreach (var go in All(false))
            {
                if (TailMatches(path, go))
                {
                    var p = go.transform.m_Parent;
                    if (p == null || p.m_GameObject.activeInHierarchy)
                    {
                        return go;
                    }
                    first ??= go;
                }
            }
            return first;
        }

        static GameObject Require(string path)
        {
            return Find(path) ?? throw new InvalidOperationException("no active object matches '" + path + "'");
        }

        static string FullPath(GameObject go)
        {
            var parts = new List<string>();
            for (var t = go.transform; t != null; t = t.m_Parent)
            {
                parts.Insert(0, t.name);
            }
            return string.Join("/", parts);
        }

        // ---- tree ----

        public static string Tree(string path = null)
        {
            var sb = new StringBuilder();
            if (path == null)
            {
                foreach (var root in Roots())
                {
                    Tree(root, 0, sb);
                }
            }
            else
            {
                Tree(Require(path), 0, sb);
            }
            return sb.ToString();
        }

        static void Tree(GameObject go, int depth, StringBuilder sb)
        {
            if (!go.activeSelf)
            {
                return;
            }
            sb.Append(' ', depth * 2).Append(go.name);
            var k = SameNameIndex(go);
            if (k >= 0)
            {
                sb.Append('[').Append(k).Append(']');
            }
            foreach (var c in go.m_Components)
            {
                switch (c)
                {
                    case Text text:
                        sb.Append(" \"").Append(Escape(text.text)).Append('"');
                        break;
                    case InputField input:
                        sb.Append(" input=\"").Append(Escape(input.text)).Append('"');
                        break;
                    case UIToggle toggle:
                        sb.Append(toggle.isOn ? " [on]" : " [off]");
                        break;
                    case Image image when image.sprite != null:
                        sb.Append(" sprite=").Append(image.sprite.name);
                        break;
                    case Button _:
                        sb.Append(" [button]");
                        break;
                    case EventTrigger trigger when trigger.Has(EventTriggerType.PointerClick):
                        sb.Append(" [click]");
                        break;
                }
            }
            sb.Append('\n');
            foreach (var child in go.transform.m_Children.ToArray())
            {
                Tree(child.m_GameObject, depth + 1, sb);
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "").Replace("\"", "\\\"");

        // ---- input ----

        // A click as the event system delivers it: pointer down, up and click, each to the first
        // object from the node upwards that handles it.
        public static void Click(string path)
        {
            var go = Require(path);
            Input.Tap(go);
            Deliver(go, EventTriggerType.PointerDown);
            Deliver(go, EventTriggerType.PointerUp);
            if (Deliver(go, EventTriggerType.PointerClick) == null)
            {
                throw new InvalidOperationException("nothing at '" + FullPath(go) + "' takes a click");
            }
        }

        static bool Handles(Component c, EventTriggerType type)
        {
            // Nothing here checks interactable, so a Button or Toggle that is not interactable
            // still takes the click and runs, unlike Unity's Selectable, which ignores the pointer
            // then.
            if (!(c is Behaviour b) || !b.isActiveAndEnabled)
            {
                return false;
            }
            switch (c)
            {
                case EventTrigger _:
                    return true;
                case Button _:
                case UIToggle _:
                // An InputField or Dropdown stops the event at its node, but Deliver runs nothing
                // for it: a click neither opens a Dropdown's list nor starts an edit as in Unity.
                case InputField _:
                case Dropdown _:
                    return true;
                case Slider _:
                    return type != EventTriggerType.PointerClick;
                default:
                    return false;
            }
        }

        static GameObject Deliver(GameObject go, EventTriggerType type)
        {
            for (var t = go.transform; t != null; t = t.m_Parent)
            {
                var handlers = t.m_GameObject.m_Components.FindAll(c => Handles(c, type));
                if (handlers.Count == 0)
                {
                    continue;
                }
                foreach (var c in handlers)
                {
                    try
                    {
                        switch (c)
                        {
                            case EventTrigger trigger:
                                // Trigger callbacks get a plain BaseEventData, where Unity passes
                                // a PointerEventData for pointer events, so a callback that casts
                                // to PointerEventData or reads the pointer from it cannot work
                                // here.
                                trigger.Execute(type, new BaseEventData());
                                break;
                            case Button button when type == EventTriggerType.PointerClick:
                                button.onClick.Invoke();
                                break;
                            case UIToggle toggle when type == EventTriggerType.PointerClick:
                                toggle.isOn = !toggle.isOn;
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
                return t.m_GameObject;
            }
            return null;
        }

        // Types into an InputField and ends the edit (onEndEdit).
        public static void Type(string path, string text)
        {
            var go = Require(path);
            var input = go.FindComponent<InputField>() ?? throw new InvalidOperationException("no InputField at '" + FullPath(go) + "'");
            try
            {
                input.text = text;
                input.onEndEdit.Invoke(input.text);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public static void Toggle(string path, bool on)
        {
            var go = Require(path);
            var toggle = go.FindComponent<UIToggle>() ?? throw new InvalidOperationException("no Toggle at '" + FullPath(go) + "'");
            try
            {
                toggle.isOn = on;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public static void Slide(string path, float value)
        {
            var go = Require(path);
            var slider = go.FindComponent<Slider>() ?? throw new InvalidOperationException("no Slider at '" + FullPath(go) + "'");
            try
            {
                slider.value = value;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public static void Open(string path)
        {
            var go = FindToOpen(path) ?? throw new InvalidOperationException("no object matches '" + path + "'");
            go.SetActive(true);
        }

        // ---- console ----

        // Runs one console command and returns its output; then runs frames for 0.3 s so that
        // what the command started (replies, tweens) can arrive.
        public static string Command(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                return "";
            }
            var space = line.IndexOf(' ');
            var cmd = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            string output;
            try
            {
                switch (cmd)
                {
                    case "tree":
                        output = Tree(rest.Length == 0 ? null : Unquote(rest)).TrimEnd('\n');
                        break;
                    case "click":
                        Click(Unquote(rest));
                        output = "clicked " + Unquote(rest);
                        break;
                    case "type":
                    {
                        var (path, text) = SplitFirst(rest);
                        Type(path, text);
                        output = "typed into " + path;
                        break;
                    }
                    case "toggle":
                    {
                        var cut = rest.LastIndexOf(' ');
                        var state = cut < 0 ? "" : rest.Substring(cut + 1);
                        if (state != "on" && state != "off")
                        {
                            return "usage: toggle path on|off";
                        }
                        var path = Unquote(rest.Substring(0, cut).Trim());
                        Toggle(path, state == "on");
                        output = path + " " + state;
                        break;
                    }
                    case "slide":
                    {
                        var cut = rest.LastIndexOf(' ');
                        if (cut < 0)
                        {
                            return "usage: slide path value";
                        }
                        var path = Unquote(rest.Substring(0, cut).Trim());
                        var value = rest.Substring(cut + 1);
                        Slide(path, float.Parse(value, CultureInfo.InvariantCulture));
                        output = path + " " + value;
                        break;
                    }
                    case "open":
                        Open(Unquote(rest));
                        output = "opened " + Unquote(rest);
                        break;
                    case "wait":
                        var seconds = double.Parse(rest, CultureInfo.InvariantCulture);
                        RunFor(seconds);
                        return "waited " + rest + " s";
                    case "quit":
                        Application.Quit();
                        return "bye";
                    default:
                        return "unknown command: " + cmd + " (tree, click, type, toggle, slide, open, wait, quit)";
                }
            }
            catch (Exception e) when (e is InvalidOperationException || e is FormatException)
            {
                output = "error: " + e.Message;
            }
            RunFor(0.3);
            return output;
        }

        static string Unquote(string s)
        {
            s = s.Trim();
            return s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s;
        }

        // "path rest of line" or "\"path with spaces\" rest of line"
        static (string, string) SplitFirst(string s)
        {
            if (s.StartsWith("\""))
            {
                var close = s.IndexOf('"', 1);
                if (close > 0)
                {
                    return (s.Substring(1, close - 1), s.Substring(close + 1).TrimStart());
                }
            }
            var space = s.IndexOf(' ');
            return space < 0 ? (s, "") : (s.Substring(0, space), s.Substring(space + 1));
        }

        // Reads commands line by line and writes their output; frames keep running between
        // commands. Returns at the end of the input or on quit.
        public static void RunConsole(TextReader input, TextWriter output)
        {
            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string l;
                while ((l = input.ReadLine()) != null)
                {
                    lines.Add(l);
                }
                lines.CompleteAdding();
            })
            { IsBackground = true, Name = "console input" };
            reader.Start();
            while (!s_Quit)
            {
                if (lines.TryTake(out var line))
                {
                    var result = Command(line);
                    if (result.Length > 0)
                    {
                        output.WriteLine(result);
                        output.Flush();
                    }
                    continue;
                }
                if (lines.IsCompleted)
                {
                    break;
                }
                PacedFrame();
            }
        }
    }
}
