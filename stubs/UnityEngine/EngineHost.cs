// The engine stand-in's host-facing class (not part of Unity's API): what the engine and a scene
// would do, done by the host — the example program and the tests. It resets the world, registers
// prefabs (assets that Resources.Load and Instantiate hand out) and scene builders, loads the first
// scene, runs frames, and feeds the pointer, touches, keys and axes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>A new world: no objects, no registrations, time at zero, PlayerPrefs read again
        /// from the file under the given folder.</summary>
        public static void Reset(string persistentDataPath = null, bool echoLog = true)
        {
            Engine.Clear();
            Resources.registered.Clear();
            Resources.placeholders.Clear();
            SceneManager.Clear();
            Physics2D.Clear();
            Input.Clear();
            Advertisements.Advertisement.Clear();
            Time.Reset();
            Debug.lines.Clear();
            Debug.echo = echoLog;
            if (persistentDataPath != null) Application.persistentDataPath = persistentDataPath;
            PlayerPrefs.Forget();
        }

        /// <summary>Every line logged so far: "Log: …", "Error: …", "Exception: …".</summary>
        public static IReadOnlyList<string> Log => Debug.lines.Select(l => l.type + ": " + l.text).ToList();
        /// <summary>The errors and exceptions logged so far.</summary>
        public static IReadOnlyList<string> Errors => Debug.lines.Where(l => l.type == LogType.Error || l.type == LogType.Exception).Select(l => l.text).ToList();

        /// <summary>Creates objects as a scene would hold them: fields set first, then Awake and
        /// OnEnable for the active ones.</summary>
        public static void Build(Action build) => Engine.Build(build);

        /// <summary>Creates objects as assets (not in the scene) while the action runs.</summary>
        public static GameObject MakePrefab(string resourcePath, Func<GameObject> build)
        {
            bool was = Engine.makingAssets;
            Engine.makingAssets = true;
            try { var go = build(); Resources.registered[resourcePath] = go; return go; }
            finally { Engine.makingAssets = was; }
        }
        /// <summary>Registers any asset (a sprite, a clip…) under a Resources path.</summary>
        public static void RegisterAsset(string resourcePath, Object asset) => Resources.registered[resourcePath] = asset;

        /// <summary>Registers the builder of a scene: it creates that scene's objects when it loads.</summary>
        public static void RegisterScene(string name, Action build)
        {
            SceneManager.builders[name] = build;
            if (!SceneManager.buildOrder.Contains(name)) SceneManager.buildOrder.Add(name);
        }
        /// <summary>Loads a scene at once, as the engine loads the first one.</summary>
        public static void LoadScene(string name) => SceneManager.Load(name, SceneManagement.LoadSceneMode.Single);

        /// <summary>Runs the game's [RuntimeInitializeOnLoadMethod] methods, as the engine does at start.</summary>
        public static void RunInitializers(Assembly game)
        {
            foreach (var t in game.GetTypes())
                foreach (var m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))) m.Invoke(null, null);
        }

        public static void Frame() => Engine.Frame();
        public static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }
        /// <summary>Runs frames until that much game time has passed.</summary>
        public static void Run(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end - 1e-5f) Engine.Frame();
        }

        /// <summary>A finger (and the mouse it drives, as on a phone) goes down at a screen point.</summary>
        public static void PointerDown(Vector2 screen) { Input.pointer = screen; Input.held = true; Input.SetTouch(0, screen, TouchPhase.Began); }
        public static void PointerMove(Vector2 screen) { Input.pointer = screen; if (Input.held) Input.SetTouch(0, screen, TouchPhase.Moved); }
        public static void PointerUp() { Input.held = false; if (Input.touchList.Count > 0) Input.SetTouch(0, Input.pointer, TouchPhase.Ended); }
        /// <summary>A second finger, for pinches and twists.</summary>
        public static void Touch(int finger, Vector2 screen, TouchPhase phase) => Input.SetTouch(finger, screen, phase);
        /// <summary>A key is pressed in the next frame.</summary>
        public static void KeyDown() => Input.keyPending = true;
        public static void SetAxis(string name, float value) => Input.axes[name] = value;

        /// <summary>The screen point over a world point, through the main camera.</summary>
        public static Vector2 ScreenOf(Vector3 world) => Camera.main.WorldToScreenPoint(world);
        /// <summary>A tap: down for a frame, then up for a frame, over a world point.</summary>
        public static void Tap(Vector3 world)
        {
            PointerDown(ScreenOf(world)); Frame();
            PointerUp(); Frame();
        }
    }
}
