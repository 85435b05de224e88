// Stand-in for the Unity engine's time, logging, yield instructions, application, screen and
// quality settings (UnityEngine). Time moves only when the host runs a frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 1f / 60f;
        public static float timeScale = 1;
        public static float time { get; private set; }
        public static float unscaledTime => time;
        public static float realtimeSinceStartup => time;
        public static float timeSinceLevelLoad => time;
        public static float fixedDeltaTime = 0.02f;
        public static float unscaledDeltaTime => deltaTime;
        public static int frameCount => Engine.frame;
        /// <summary>
        /// timeScale is never applied: time grows by deltaTime each frame even at timeScale 0, and
        /// the unscaled, real-time and since-level-load values all equal it, where Unity scales
        /// time and keeps the others apart.
        /// </summary>
        internal static void Advance() => time += deltaTime;
        internal static void Reset() { time = 0; deltaTime = 1f / 60f; timeScale = 1; }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        /// <summary>Every line logged since the host's last reset, with its kind.</summary>
        internal static readonly List<(LogType type, string text)> lines = new List<(LogType, string)>();
        internal static bool echo = true;
        static void Write(LogType t, object m)
        {
            var s = m?.ToString() ?? "Null";
            lines.Add((t, s));
            if (echo) Console.Error.WriteLine((t == LogType.Log ? "" : t + ": ") + s);
        }
        public static void Log(object m) => Write(LogType.Log, m);
        public static void Log(object m, Object context) => Write(LogType.Log, m);
        public static void LogWarning(object m) => Write(LogType.Warning, m);
        public static void LogError(object m) => Write(LogType.Error, m);
        public static void LogError(object m, Object context) => Write(LogType.Error, m);
        public static void LogException(Exception e) => Write(LogType.Exception, e);
        public static void DrawLine(Vector3 a, Vector3 b, Color c = default) { }
        public static void DrawRay(Vector3 a, Vector3 b, Color c = default) { }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal Routine routine; }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float s) { seconds = s; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> p; public WaitUntil(Func<bool> p) { this.p = p; }
        public override bool keepWaiting => !p();
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> p; public WaitWhile(Func<bool> p) { this.p = p; }
        public override bool keepWaiting => p();
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        internal float prog;
        public bool isDone => done;
        public float progress => done ? 1 : prog;
        public bool allowSceneActivation = true;
        public int priority;
    }

    public enum RuntimePlatform { OSXEditor, WindowsEditor, LinuxEditor, LinuxPlayer, IPhonePlayer, Android }
    public enum SystemLanguage { Japanese, English, Unknown }

    public static class Application
    {
        /// <summary>A setting: the host or a test points it at a folder of its own.</summary>
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dressup-game");
        public static string dataPath => persistentDataPath;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static bool isShowingSplashScreen;
        public static int targetFrameRate = -1;
        public static SystemLanguage systemLanguage = SystemLanguage.Japanese;
        public static string loadedLevelName => SceneManagement.SceneManager.GetActiveScene().name;
        public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene().buildIndex;
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        public static AsyncOperation LoadLevelAsync(string name) => SceneManagement.SceneManager.LoadSceneAsync(name);
        public static AsyncOperation LoadLevelAsync(int index) => SceneManagement.SceneManager.LoadSceneAsync(index);
        /// <summary>Opening a page is the device's work; the stand-in records the last address.</summary>
        public static string lastOpenedURL;
        public static void OpenURL(string url) => lastOpenedURL = url;
        /// <summary>
        /// Does nothing, where Unity closes the running player.
        /// </summary>
        public static void Quit() { }
    }

    public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public static class Screen
    {
        public static int width = 750, height = 1334;
        public static float dpi = 326;
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
        public static bool autorotateToPortrait, autorotateToLandscapeLeft, autorotateToLandscapeRight, autorotateToPortraitUpsideDown;
        public static int sleepTimeout;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; }
    }

    public static class QualitySettings { public static int vSyncCount; }

    /// <summary>The activity indicator is the device's; the stand-in only holds whether it shows.</summary>
    public static class Handheld
    {
        public static bool indicatorShown;
        public static void StartActivityIndicator() => indicatorShown = true;
        public static void StopActivityIndicator() => indicatorShown = false;
    }
}
