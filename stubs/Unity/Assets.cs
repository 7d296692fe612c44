// Stand-in for Unity's assets and their loading: Sprite, AudioClip, AnimationClip, TextAsset,
// UnityEngine.U2D.SpriteAtlas, AudioSource, Resources and PlayerPrefs. No art exists: Resources.Load
// returns blank assets named after the path (a TextAsset reads a real file under
// Player.ResourcesRoot if there is one) and placeholder prefabs built from the prefab map.
// PlayerPrefs are kept in a file (Player.PlayerPrefsPath).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.U2D;

namespace UnityEngine
{
    public class Sprite : Object
    {
        internal Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        internal AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AnimationClip : Object
    {
    }

    public class TextAsset : Object
    {
        readonly string m_Text;

        internal TextAsset(string name, string text)
        {
            this.name = name;
            m_Text = text;
        }

        public string text => m_Text;
    }

    // Plays nothing: a blank clip has no length, so only a looping source stays playing.
    public class AudioSource : Behaviour
    {
        [NonSerialized] bool m_Playing;

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public bool playOnAwake { get; set; } = true;

        public float volume { get; set; } = 1;

        public bool isPlaying => m_Playing && loop && clip != null;

        public void Play()
        {
            m_Playing = true;
        }

        void OnEnable()
        {
            if (playOnAwake)
            {
                Play();
            }
        }

        void OnDisable()
        {
            m_Playing = false;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            var key = typeof(T).Name + ":" + path;
            // Unity gives null for a path that holds no asset; here every path of a handled type
            // yields a blank asset, so a missing or misspelled path never shows up as null.
            if (s_Cache.TryGetValue(key, out var cached) && cached != null)
            {
                return (T)cached;
            }
            Object asset;
            if (typeof(T) == typeof(GameObject))
            {
                asset = PrefabMap.Build(path);
            }
            else if (typeof(T) == typeof(Sprite))
            {
                asset = new Sprite(path);
            }
            else if (typeof(T) == typeof(AudioClip))
            {
                asset = new AudioClip(path);
            }
            else if (typeof(T) == typeof(SpriteAtlas))
            {
                asset = new SpriteAtlas(path);
            }
            else if (typeof(T) == typeof(TextAsset))
            {
                asset = new TextAsset(path, ReadText(path));
            }
            else
            {
                // Any other type, AnimationClip among them, gives null here.
                return null;
            }
            s_Cache[key] = asset;
            return (T)asset;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            // Unity returns every sprite stored at the path, possibly none; here a Sprite request
            // always yields exactly one blank sprite named after the path, and any other type an
            // empty array.
            if (typeof(T) == typeof(Sprite))
            {
                return new[] { (T)(Object)new Sprite(path) };
            }
            return new T[0];
        }

        static string ReadText(string path)
        {
            var root = Player.ResourcesRoot;
            if (root != null)
            {
                foreach (var ext in new[] { ".txt", ".bytes", ".json", "" })
                {
                    var file = Path.Combine(root, path + ext);
                    if (File.Exists(file))
                    {
                        return File.ReadAllText(file, Encoding.UTF8);
                    }
                }
            }
            return "";
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_Values;
        static string s_LoadedFrom;

        // One "key<TAB>value" line per entry, with \\, \t, \n and \r escaped.
        static Dictionary<string, string> Values
        {
            get
            {
                var path = Player.PlayerPrefsPath;
                // Unity has no such path: here, changing Player.PlayerPrefsPath discards unsaved
                // values and reads the other file on the next access.
                if (s_Values == null || s_LoadedFrom != path)
                {
                    s_Values = new Dictionary<string, string>();
                    s_LoadedFrom = path;
                    if (File.Exists(path))
                    {
                        foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
                        {
                            var tab = line.IndexOf('\t');
                            if (tab > 0)
                            {
                                s_Values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                            }
                        }
                    }
                }
                return s_Values;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        static string Unescape(string s)
        {
            var sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    i++;
                    sb.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i] == 'r' ? '\r' : s[i]);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void SetString(string key, string value)
        {
            Values[key] = value ?? "";
        }

        public static string GetString(string key, string defaultValue) =>
            Values.TryGetValue(key, out var v) ? v : defaultValue;

        public static void Save()
        {
            var path = Player.PlayerPrefsPath;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            var sb = new StringBuilder();
            foreach (var kv in Values)
            {
                sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
            }
            File.WriteAllText(path, sb.ToString());
        }
    }
}

namespace UnityEngine.U2D
{
    // A blank atlas: GetSprite(n) is a blank sprite named n; it holds one sprite named after the atlas.
    public class SpriteAtlas : Object
    {
        internal SpriteAtlas(string name)
        {
            this.name = name;
        }

        public int spriteCount => 1;

        public int GetSprites(Sprite[] sprites)
        {
            if (sprites.Length > 0)
            {
                sprites[0] = new Sprite(name);
            }
            return Math.Min(1, sprites.Length);
        }

        /// <summary>
        /// Unity returns null for a name the atlas doesn't hold; here any name gives a new blank
        /// sprite.
        /// </summary>
        public Sprite GetSprite(string name) => new Sprite(name);
    }
}
