// Stand-in for the Unity engine's camera, PlayerPrefs, Resources, scene management and screen
// capture (UnityEngine, UnityEngine.SceneManagement). PlayerPrefs are kept in a file under
// Application.persistentDataPath; Resources give a blank placeholder named by its path unless the
// host registered an object for that path; scenes are built by builders the host registered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5, fieldOfView = 60, depth, nearClipPlane = 0.3f, farClipPlane = 1000;
        public Color backgroundColor;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public int cullingMask = -1;
        public Rect rect = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture;
        public float aspect => (float)Screen.width / Screen.height;
        public static Camera main => Engine.SceneObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
        float Unit => Screen.height / (2 * orthographicSize);
        /// <summary>
        /// Always maps as if orthographic, with the camera unrotated and its viewport rect ignored,
        /// where Unity uses a perspective projection when orthographic is false.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            var p = transform.position;
            return new Vector3(p.x + (s.x - Screen.width / 2f) / Unit, p.y + (s.y - Screen.height / 2f) / Unit, p.z + s.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var p = transform.position;
            return new Vector3((w.x - p.x) * Unit + Screen.width / 2f, (w.y - p.y) * Unit + Screen.height / 2f, w.z - p.z);
        }
        public Ray ScreenPointToRay(Vector3 s) => new Ray(ScreenToWorldPoint(s), Vector3.forward);
        /// <summary>
        /// Draws nothing, where Unity renders the camera into its target texture.
        /// </summary>
        public void Render() { }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int w, int h, int d) { width = w; height = h; }
        public static RenderTexture active;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> data;
        static string loadedFrom;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, JsonElement> Data
        {
            get
            {
                if (data == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    data = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                }
                return data;
            }
        }

        /// <summary>
        /// Each set writes the whole file at once, where Unity keeps changes in memory until Save
        /// or quit.
        /// </summary>
        static void Put(string key, object v) { Data[key] = JsonSerializer.SerializeToElement(v); Save(); }
        public static void SetInt(string key, int v) => Put(key, v);
        public static void SetFloat(string key, float v) => Put(key, (double)v);
        public static void SetString(string key, string v) => Put(key, v ?? "");
        public static int GetInt(string key, int d = 0) =>
            Data.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out var i) ? i : d;
        public static float GetFloat(string key, float d = 0) =>
            Data.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.Number ? (float)e.GetDouble() : d;
        public static string GetString(string key, string d = "") =>
            Data.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.String ? e.GetString() : d;
        public static bool HasKey(string key) => Data.ContainsKey(key);
        public static void DeleteKey(string key) { if (Data.Remove(key)) Save(); }
        public static void DeleteAll() { Data.Clear(); Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
        }
        internal static void Forget() { data = null; loadedFrom = null; }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            if (registered.TryGetValue(path, out var o) && o != null && type.IsInstanceOfType(o)) return o;
            if (registered.TryGetValue(path, out o) && o is GameObject g && typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type);
            if (!placeholders.TryGetValue((path, type), out o)) placeholders[(path, type)] = o = Placeholder(path, type);
            return o;
        }
        internal static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();

        /// <summary>Art is missing: a blank asset of the asked type named by its path. A GameObject
        /// placeholder is an empty prefab.</summary>
        static Object Placeholder(string path, Type type)
        {
            Object o;
            bool was = Engine.makingAssets;
            Engine.makingAssets = true;
            try
            {
                if (type == typeof(Object) || type == typeof(GameObject)) o = new GameObject(path);
                else if (typeof(Component).IsAssignableFrom(type)) o = new GameObject(path).AddComponent(type);
                else if (type == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
                else o = (Object)Activator.CreateInstance(type, true);
            }
            finally { Engine.makingAssets = was; }
            o.name = path;
            return o;
        }

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var r = new ResourceRequest { asset = Load(path, type) };
            Engine.frameHooks.Add(() => r.done = true);
            return r;
        }
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { done = true };
        /// <summary>
        /// Does nothing, where Unity frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object o) { }
    }

    public static class ScreenCapture
    {
        /// <summary>No renderer: writes a blank PNG of the screen's size. As on a phone, the file
        /// name is taken from the persistent data folder ("/../x.png" is one folder above it).</summary>
        public static void CaptureScreenshot(string path)
        {
            var full = Path.GetFullPath(Application.persistentDataPath + "/" + path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllBytes(full, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded => true;
    }

    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly List<string> buildOrder = new List<string>();
        static Scene active = new Scene { name = "", buildIndex = -1 };
        static readonly List<(AsyncOperation op, string name, LoadSceneMode mode)> pending = new List<(AsyncOperation, string, LoadSceneMode)>();

        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Fixed at 1 even after additive loads, where Unity counts every loaded scene.
        /// </summary>
        public static int sceneCount => 1;
        static string NameOf(int index) => index >= 0 && index < buildOrder.Count ? buildOrder[index] : index.ToString();

        public static void LoadScene(string name) => LoadScene(name, LoadSceneMode.Single);
        public static void LoadScene(int index) => LoadScene(NameOf(index), LoadSceneMode.Single);
        public static void LoadScene(string name, LoadSceneMode mode) => pending.Add((new AsyncOperation { prog = 0.9f }, name, mode));
        public static AsyncOperation LoadSceneAsync(string name) => LoadSceneAsync(name, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int index) => LoadSceneAsync(NameOf(index), LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode)
        {
            var op = new AsyncOperation { prog = 0 };
            pending.Add((op, name, mode));
            return op;
        }

        /// <summary>A load holds at 0.9 until its activation is allowed; then, at the end of a frame,
        /// the scene's objects go (but those kept) and the builder creates the new ones.</summary>
        internal static void EndOfFrame()
        {
            foreach (var p in pending.ToArray())
            {
                if (p.op.prog < 0.9f) { p.op.prog = Math.Min(0.9f, p.op.prog + 0.3f); continue; }
                if (!p.op.allowSceneActivation) continue;
                pending.Remove(p);
                Load(p.name, p.mode);
                p.op.done = true;
            }
        }

        /// <summary>Loads a scene at once (the host's first scene).</summary>
        internal static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                Engine.UnloadScene();
                active = new Scene { name = name, buildIndex = buildOrder.IndexOf(name) };
            }
            if (builders.TryGetValue(name, out var build)) Engine.Build(build);
        }

        internal static void Clear() { builders.Clear(); buildOrder.Clear(); pending.Clear(); active = new Scene { name = "", buildIndex = -1 }; }
    }
}
