// Stand-in for the Unity engine's plain holders (UnityEngine): Animator, AudioSource, AudioClip,
// ParticleSystem, renderers, TextMesh, Sprite, textures, WWW, AnimationCurve. They hold what the
// scripts set and record what they were told to do; nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        internal Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>The triggers set and the states played, in order.</summary>
        public List<string> history = new List<string>();
        public float speed = 1;
        public bool applyRootMotion;
        public RuntimeAnimatorController runtimeAnimatorController;
        public void SetBool(string n, bool v) => parameters[n] = v;
        public bool GetBool(string n) => parameters.TryGetValue(n, out var v) && v is bool b && b;
        public void SetInteger(string n, int v) => parameters[n] = v;
        public int GetInteger(string n) => parameters.TryGetValue(n, out var v) && v is int i ? i : 0;
        public void SetFloat(string n, float v) => parameters[n] = v;
        public float GetFloat(string n) => parameters.TryGetValue(n, out var v) && v is float f ? f : 0;
        public void SetTrigger(string n) { parameters[n] = true; history.Add(n); }
        public void ResetTrigger(string n) => parameters.Remove(n);
        public void Play(string state, int layer = -1, float normalizedTime = 0) => history.Add(state);
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which rebinds the animated properties and
        /// resets the animator's state.
        /// </summary>
        public void Rebind() { }
    }

    public class RuntimeAnimatorController : Object { }

    public class AudioClip : Object
    {
        /// <summary>
        /// Every clip lasts one second unless set; in Unity length is read-only and comes from the
        /// clip's audio.
        /// </summary>
        public float length = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop, mute, playOnAwake = true;
        public bool isPlaying { get; private set; }
        /// <summary>How many times Play or PlayOneShot was called.</summary>
        public int playCount;
        /// <summary>
        /// isPlaying stays true until Stop or Pause, unlike Unity, where it turns false when a
        /// non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; playCount++; }
        public void PlayOneShot(AudioClip c, float volumeScale = 1) => playCount++;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public int emitted, played, stopped;
        public bool isPlaying => played > stopped;
        public void Emit(int n) => emitted += n;
        public void Play() => played++;
        public void Stop() => stopped++;
        public void Clear() { }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always gives a new shader, unlike Unity, which returns null for a name it can't find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Shader shader;
        public Texture mainTexture;
        public Material(Shader s) { shader = s; }
        public Material(Material m) { color = m.color; shader = m.shader; mainTexture = m.mainTexture; }
        /// <summary>
        /// The property name is ignored and any name sets color, unlike Unity, which sets only the
        /// named property.
        /// </summary>
        public void SetColor(string n, Color c) => color = c;
        public void SetFloat(string n, float v) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
        Material mat = new Material((Shader)null);
        public Material material { get => mat; set => mat = value; }
        /// <summary>
        /// material and sharedMaterial share one object here; in Unity, reading material makes a
        /// per-renderer copy.
        /// </summary>
        public Material sharedMaterial { get => mat; set => mat = value; }
        public Material[] materials { get => new[] { mat }; set => mat = value.FirstOrDefault(); }
        /// <summary>
        /// Visibility here is just enabled and active; Unity reports whether any camera sees the
        /// renderer.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public void Clear() => vertices = new Vector3[0];
    }

    public class MeshFilter : Component
    {
        public Mesh mesh, sharedMesh;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class Font : Object { }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1;
        public TextAnchor anchor;
        public TextAlignment alignment;
        public Font font;
        public FontStyle fontStyle;
    }

    public class Texture : Object
    {
        public int width, height;
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
    }

    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }

    public class Texture2D : Texture
    {
        public Texture2D(int w, int h) { width = w; height = h; }
        public Texture2D(int w, int h, TextureFormat f, bool mipmap) : this(w, h) { }

        /// <summary>Reads a PNG's size from its header; the pixels are not kept (no renderer).</summary>
        public bool LoadImage(byte[] data)
        {
            // Only PNG is read, and only its size; Unity also decodes JPG and keeps the pixels.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
        public void ReadPixels(Rect r, int x, int y) { }
        public void Apply() { }
        public void SetPixel(int x, int y, Color c) { }
        public Color GetPixel(int x, int y) => Color.clear;

        /// <summary>A real PNG of the texture's size, blank (no pixels are kept).</summary>
        public byte[] EncodeToPNG()
        {
            int w = Math.Max(1, width), h = Math.Max(1, height);
            var raw = new MemoryStream();
            var row = new byte[1 + w * 4];
            for (int y = 0; y < h; y++) raw.Write(row, 0, row.Length);
            var z = new MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true))
                raw.WriteTo(zs);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var ihdr = new byte[13];
            BE(ihdr, 0, w); BE(ihdr, 4, h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr); Chunk(png, "IDAT", z.ToArray()); Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void BE(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4]; BE(len, 0, data.Length); s.Write(len);
            var td = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(td);
            var crc = new byte[4]; BE(crc, 0, (int)Crc(td)); s.Write(crc);
        }
        static uint Crc(byte[] d)
        {
            uint c = 0xFFFFFFFF;
            foreach (var b in d)
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return ~c;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100;
        /// <summary>
        /// Centred on the origin whatever the pivot, unlike Unity, where the pivot shifts the
        /// bounds' centre.
        /// </summary>
        public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0));
        public static Sprite Create(Texture2D t, Rect r, Vector2 pivot, float pixelsPerUnit = 100) =>
            new Sprite { texture = t, rect = r, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = t?.name ?? "" };
    }

    public class TextAsset : Object
    {
        public string text = "";
    }

    /// <summary>WWW over local files: the bytes of a file:// address.</summary>
    public class WWW : IDisposable
    {
        public string url { get; }
        public byte[] bytes { get; }
        public string error { get; }
        /// <summary>
        /// The file is read in the constructor, so the request is always done; Unity's WWW loads
        /// asynchronously.
        /// </summary>
        public bool isDone => true;
        public WWW(string url)
        {
            this.url = url;
            var path = url.StartsWith("file://") ? url.Substring(7) : url;
            if (File.Exists(path)) bytes = File.ReadAllBytes(path);
            else error = "Couldn't open file " + path;
        }
        public string text => bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes);
        public Texture2D texture { get { var t = new Texture2D(2, 2); if (bytes != null) t.LoadImage(bytes); return t; } }
        public void Dispose() { }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }
        public int length => keys.Length;
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1) =>
            new AnimationCurve(new Keyframe(t0, v0, (v1 - v0) / (t1 - t0), (v1 - v0) / (t1 - t0)), new Keyframe(t1, v1, (v1 - v0) / (t1 - t0), (v1 - v0) / (t1 - t0)));
        public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) =>
            new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1));

        /// <summary>Hermite interpolation between the keys around t, with the keys' tangents;
        /// clamped to the first and last key.</summary>
        public float Evaluate(float t)
        {
            if (keys == null || keys.Length == 0) return 0;
            if (t <= keys[0].time) return keys[0].value;
            if (t >= keys[keys.Length - 1].time) return keys[keys.Length - 1].value;
            int i = 0;
            while (keys[i + 1].time < t) i++;
            var a = keys[i]; var b = keys[i + 1];
            float dt = b.time - a.time, s = (t - a.time) / dt;
            float s2 = s * s, s3 = s2 * s;
            return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * a.outTangent * dt
                 + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * b.inTangent * dt;
        }
    }
}
