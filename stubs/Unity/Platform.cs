// Stand-in for UnityEngine's runtime services: Time (real time between frames), Application
// (paths under the player's data folder, Quit stops the player), the clipboard, Screen, Debug (to standard
// error), Input (touches are the player's clicks; there is no keyboard), quality and audio
// settings, and the inspector attributes.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();
        static double s_LastFrame = -1;

        public static float deltaTime { get; private set; }

        public static float time { get; private set; }

        // A frame's delta is the real time since the previous frame, capped like Unity's
        // maximumDeltaTime (1/3 s); the first frame counts 0.02 s.
        internal static void Advance()
        {
            var now = s_Clock.Elapsed.TotalSeconds;
            var dt = s_LastFrame < 0 ? 0.02 : now - s_LastFrame;
            s_LastFrame = now;
            deltaTime = (float)Math.Min(dt, 1.0 / 3.0);
            time += deltaTime;
        }
    }

    public enum RuntimePlatform
    {
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }

    public enum ThreadPriority
    {
        Low = 0,
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        public static int targetFrameRate { get; set; } = -1;

        public static ThreadPriority backgroundLoadingPriority { get; set; }

        public static string streamingAssetsPath => Folder("StreamingAssets");

        public static string persistentDataPath => Folder("persistent");

        static string Folder(string name)
        {
            var path = Path.Combine(Player.DataRoot, name);
            Directory.CreateDirectory(path);
            return path;
        }

        public static void Quit() => Player.Stop();
    }

    // The system clipboard, kept in memory.
    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }

    public static class Screen
    {
        public static int width => 720;

        public static int height => 1280;

        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class QualitySettings
    {
        public static void SetQualityLevel(int index)
        {
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public static class Debug
    {
        static readonly object s_Lock = new object();

        static void Write(string prefix, object message)
        {
            lock (s_Lock)
            {
                Console.Error.WriteLine(prefix + message);
            }
        }

        public static void Log(object message) => Write("", message);

        public static void LogWarning(object message) => Write("Warning: ", message);

        public static void LogError(object message) => Write("Error: ", message);

        public static void LogException(Exception exception) => Write("Exception: ", exception);
    }

    public struct Touch
    {
        internal int m_TapCount;

        public int tapCount => m_TapCount;
    }

    public static class Input
    {
        // Taps are the player's clicks: a click on the same object within 0.5 s of the last one
        // counts as the next tap of a multi-tap, as on a touch screen. The pointer is where the
        // clicked object is.
        static GameObject s_LastTarget;
        static Vector3 s_Position;
        static double s_LastTapTime = double.MinValue;
        static int s_TapCount;
        static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();

        internal static void Tap(GameObject target)
        {
            var now = s_Clock.Elapsed.TotalSeconds;
            s_TapCount = target == s_LastTarget && now - s_LastTapTime < 0.5 ? s_TapCount + 1 : 1;
            s_LastTarget = target;
            s_LastTapTime = now;
            s_Position = target.transform.position;
        }

        public static Vector3 mousePosition => s_Position;

        public static Touch GetTouch(int index) => new Touch { m_TapCount = s_TapCount };

        // The player has no keyboard.
        public static bool GetKeyDown(KeyCode key) => false;
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}
