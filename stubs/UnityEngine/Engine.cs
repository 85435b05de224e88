// Stand-in for the Unity engine's player loop (internal): the scene's objects, Awake/OnEnable/
// Start/Update/LateUpdate, coroutines and their yields, Invoke, Destroy at the end of the frame,
// scene loads, Instantiate as a deep copy, and SendMessage by reflection. The host drives it
// through EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator root;
        public string methodName;
        public Stack<IEnumerator> stack = new Stack<IEnumerator>();
        public object wait;
        public float resumeAt;
        public int lastFrame;
        public bool done;
        public Coroutine handle;
    }

    internal sealed class Pending { public MonoBehaviour owner; public string method; public float at, repeat; }

    internal static class Engine
    {
        internal static bool makingAssets, building;

        /// <summary>Builds objects as a scene load does: every field is set before any Awake; then
        /// the active objects wake, in the order they were made.</summary>
        internal static void Build(Action build)
        {
            if (building) { build(); return; }
            int first = scene.Count;
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (var go in scene.Skip(first).ToArray())
                if (go.InScene && go.activeInHierarchy)
                    foreach (var c in go.components.ToArray())
                        if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed) Wake(mb);
        }
        static long serial;
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        internal static readonly List<Action> frameHooks = new List<Action>();
        internal static int frame;

        internal static long NextSerial() => ++serial;
        internal static void Register(GameObject go) => scene.Add(go);
        internal static IEnumerable<GameObject> SceneObjects() => scene.Where(g => !g.destroyed).ToArray();

        internal static void Clear()
        {
            foreach (var g in scene) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            scene.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); frameHooks.Clear();
            frame = 0;
        }

        // ---- life cycle -------------------------------------------------------------------
        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (var c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || c.destroyed) continue;
                if (nowActive) Wake(mb);
                else
                {
                    if (mb.enabled && mb.awoken) Call(mb, "OnDisable");
                    StopCoroutines(mb, r => true);
                }
            }
            foreach (var ch in go.transform.children.ToArray())
                if (ch.gameObject.activeSelf) ActiveChanged(ch.gameObject, nowActive);
        }

        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
        static MethodInfo[] Methods(Type t, string name)
        {
            if (methodCache.TryGetValue((t, name), out var ms)) return ms;
            var list = new List<MethodInfo>();
            for (var k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(object); k = k.BaseType)
                foreach (var m in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition()))
                        list.Add(m);
            return methodCache[(t, name)] = list.ToArray();
        }

        internal static MethodInfo FindMethod(Type t, string name, object arg) =>
            Methods(t, name).FirstOrDefault(m => Fits(m, arg));

        /// <summary>No parameter, no argument, or an argument of the parameter's type.</summary>
        static bool Fits(MethodInfo m, object arg)
        {
            var ps = m.GetParameters();
            return ps.Length == 0 || arg == null || ps[0].ParameterType.IsInstanceOfType(arg);
        }

        /// <summary>Calls a life-cycle method with no argument, if the component has one.</summary>
        internal static void Call(MonoBehaviour mb, string name)
        {
            var m = Methods(mb.GetType(), name).FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m != null) Invoke(mb, m, null);
        }

        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                var r = m.Invoke(mb, args);
                if (r is IEnumerator e) StartCoroutine(mb, e, m.Name);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }

        /// <summary>SendMessage: every method of that name on the object's scripts, if it is active.</summary>
        internal static bool Send(GameObject go, string name, object arg)
        {
            if (go == null || !go.activeInHierarchy) return false;
            bool found = false;
            foreach (var c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || c.destroyed) continue;
                var m = Methods(mb.GetType(), name).FirstOrDefault(x => Fits(x, arg));
                if (m == null) continue;
                found = true;
                var ps = m.GetParameters();
                object a = arg;
                if (ps.Length == 1 && a == null && ps[0].ParameterType.IsValueType) a = Activator.CreateInstance(ps[0].ParameterType);
                Invoke(mb, m, ps.Length == 0 ? null : new[] { a });
            }
            return found;
        }

        // ---- coroutines and Invoke ---------------------------------------------------------
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator e, string name)
        {
            if (e == null) return null;
            var r = new Routine { owner = mb, root = e, methodName = name };
            r.handle = new Coroutine { routine = r };
            r.stack.Push(e);
            if (!mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                r.done = true;
                return r.handle;
            }
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Func<Routine, bool> which)
        {
            foreach (var r in routines.Where(r => r.owner == (object)mb && which(r)).ToArray()) { r.done = true; routines.Remove(r); }
        }

        static void Step(Routine r)
        {
            r.lastFrame = frame;
            r.wait = null;
            while (!r.done)
            {
                var top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); r.done = true; break; }
                if (!more)
                {
                    r.stack.Pop();
                    if (r.stack.Count == 0) r.done = true;
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator inner) { r.stack.Push(inner); continue; }
                r.wait = y;
                if (y is WaitForSeconds w) r.resumeAt = Time.time + w.seconds;
                return;
            }
            routines.Remove(r);
        }

        static bool Ready(Routine r, bool endOfFrame)
        {
            if (r.done || r.owner.destroyed) return false;
            if (r.wait is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || r.lastFrame >= frame) return false;
            switch (r.wait)
            {
                case WaitForSeconds _: return Time.time >= r.resumeAt - 1e-5f;
                case Coroutine c: return c.routine == null || c.routine.done;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                // Any other yielded value resumes on the next frame. A WaitForFixedUpdate, which
                // Unity resumes after the next physics step, is treated the same way in this stub.
                default: return true;
            }
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (var r in routines.ToArray())
                if (Ready(r, endOfFrame) && routines.Contains(r)) Step(r);
        }

        internal static void AddInvoke(MonoBehaviour mb, string name, float t, float repeat) =>
            invokes.Add(new Pending { owner = mb, method = name, at = Time.time + t, repeat = repeat });
        internal static void CancelInvoke(MonoBehaviour mb, string name) => invokes.RemoveAll(p => p.owner == (object)mb && (name == null || p.method == name));
        internal static bool IsInvoking(MonoBehaviour mb, string name) => invokes.Any(p => p.owner == (object)mb && p.method == name);

        static void RunInvokes()
        {
            foreach (var p in invokes.ToArray())
            {
                if (p.owner.destroyed) { invokes.Remove(p); continue; }
                if (Time.time < p.at - 1e-5f || !invokes.Contains(p)) continue;
                if (p.repeat > 0) p.at += p.repeat; else invokes.Remove(p);
                var m = Methods(p.owner.GetType(), p.method).FirstOrDefault(x => x.GetParameters().Length == 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.method + " couldn't be called.");
                else Invoke(p.owner, m, null);
            }
        }

        // ---- destroy -----------------------------------------------------------------------
        internal static void Destroy(Object o, float t)
        {
            if (ReferenceEquals(o, null)) return;
            doomed.Add((o, Time.time + t));
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.destroyed) return;
            if (o is GameObject go)
            {
                if (go.InScene && go.activeInHierarchy) ActiveChanged(go, false);
                void Kill(GameObject g)
                {
                    foreach (var ch in g.transform.children.ToArray()) Kill(ch.gameObject);
                    foreach (var c in g.components.ToArray())
                    {
                        if (c is MonoBehaviour mb && mb.awoken && g.InScene) Call(mb, "OnDestroy");
                        c.destroyed = true;
                        if (c is MonoBehaviour m2) { StopCoroutines(m2, r => true); CancelInvoke(m2, null); }
                    }
                    g.destroyed = true;
                }
                Kill(go);
                go.transform.parentTr?.children.Remove(go.transform);
                go.transform.parentTr = null;
                scene.RemoveAll(g => g.destroyed);
            }
            else if (o is Component c)
            {
                // Destroying a Transform is silently skipped here; Unity refuses it as well, but
                // logs an error saying the Transform cannot be destroyed.
                if (c is Transform) return;
                if (c is MonoBehaviour mb && mb.awoken && c.gameObject.InScene)
                {
                    if (mb.enabled && c.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                    Call(mb, "OnDestroy");
                    StopCoroutines(mb, r => true);
                    CancelInvoke(mb, null);
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        // ---- the frame -----------------------------------------------------------------------
        internal static void Frame()
        {
            frame++;
            Input.BeginFrame();
            Physics2D.Contacts();
            Input.PointerEvents();
            foreach (var go in SceneObjects())
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.started && mb.enabled && !mb.destroyed && go.activeInHierarchy && mb.awoken)
                    {
                        mb.started = true;
                        Call(mb, "Start");
                    }
            // Only Update and LateUpdate are run each frame. This stub never calls FixedUpdate,
            // which Unity calls on its fixed time step, so a script's FixedUpdate body does not
            // run here.
            Each("Update");
            foreach (var h in frameHooks.ToArray()) h();
            RunInvokes();
            RunRoutines(false);
            Each("LateUpdate");
            RunRoutines(true);
            foreach (var d in doomed.ToArray())
                if (Time.time >= d.at - 1e-5f) { doomed.Remove(d); DestroyNow(d.obj); }
            SceneManagement.SceneManager.EndOfFrame();
            Input.EndFrame();
            Time.Advance();
        }

        static void Each(string name)
        {
            foreach (var go in SceneObjects())
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.started && mb.enabled && !mb.destroyed && go.activeInHierarchy)
                        Call(mb, name);
        }

        /// <summary>Scene change: every object goes but those kept with DontDestroyOnLoad.</summary>
        internal static void UnloadScene()
        {
            foreach (var go in scene.Where(g => g.transform.parent == null && !g.dontDestroyOnLoad && !g.destroyed).ToArray())
                DestroyNow(go);
            doomed.Clear();
        }

        // ---- Instantiate -------------------------------------------------------------------
        internal static Object Clone(Object original, Transform parent, bool worldStays, (Vector3 pos, Quaternion rot)? at)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject || original is Component)
            {
                var srcGo = original as GameObject ?? ((Component)original).gameObject;
                var map = new Dictionary<object, object>();
                bool was = makingAssets;
                makingAssets = true;
                var copy = CopyTree(srcGo, map);
                makingAssets = was;
                foreach (var pair in map.ToArray())
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
                copy.name = srcGo.name + "(Clone)";
                var t = copy.transform;
                if (parent != null)
                {
                    t.parentTr = parent;
                    parent.children.Add(t);
                    if (worldStays) { t.position = srcGo.transform.position; t.rotation = srcGo.transform.rotation; }
                }
                if (at != null) { t.position = at.Value.pos; t.rotation = at.Value.rot; }
                void Enter(GameObject g) { g.isAsset = false; scene.Add(g); foreach (var ch in g.transform.children) Enter(ch.gameObject); }
                Enter(copy);
                if (copy.activeInHierarchy && !building) ActiveChanged(copy, true);
                return original is GameObject ? copy : (Object)map[original];
            }
            // Any other object is copied shallowly, so its reference fields, arrays included, stay
            // shared with the original. Unity's Instantiate of an asset such as a ScriptableObject
            // copies its serialized arrays and lists into new ones.
            var clone = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
            clone.name = original.name + "(Clone)";
            return clone;
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            g.active = src.active;
            map[src] = g;
            var st = src.transform; var gt = (RectTransform)g.transform;
            map[st] = gt;
            gt.localPosition = st.localPosition; gt.localRotation = st.localRotation; gt.localScale = st.localScale;
            if (st is RectTransform sr) { gt.sizeDelta = sr.sizeDelta; gt.anchorMin = sr.anchorMin; gt.anchorMax = sr.anchorMax; gt.pivot = sr.pivot; }
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.components.Add(n);
                map[c] = n;
            }
            foreach (var ch in st.children)
            {
                var cg = CopyTree(ch.gameObject, map);
                cg.transform.parentTr = gt;
                gt.children.Add(cg.transform);
            }
            return g;
        }

        static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        /// <summary>Copies the fields the engine would serialize: public or [SerializeField] ones of the
        /// game's scripts, every field of the stand-in's own components. References into the copied
        /// tree point into the copy.</summary>
        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            bool engineType = src.GetType().Assembly == typeof(Engine).Assembly;
            for (var t = src.GetType(); t != null && !engineBases.Contains(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && !engineType) continue;
                    bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField)) || engineType || t.Assembly == typeof(Engine).Assembly;
                    if (!serialized || f.IsDefined(typeof(NonSerializedAttribute))) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            if (src is Behaviour b) ((Behaviour)dst).enabledRaw = b.enabled;
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (map.TryGetValue(v, out var m)) return m;
            if (v is Array a && !(v is string))
            {
                var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
                return n;
            }
            // A script's public generic dictionary is copied into the clone here, with its values
            // remapped and its keys kept. Unity does not serialize dictionaries, so in Unity the
            // clone keeps only what the field initializer or its own Awake sets.
            if (v is IDictionary dict && v.GetType().IsGenericType)
            {
                var n = (IDictionary)Activator.CreateInstance(v.GetType());
                foreach (DictionaryEntry e in dict) n[e.Key] = Remap(e.Value, map);
                return n;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in list) n.Add(Remap(x, map));
                return n;
            }
            return v;
        }
    }
}
