// Stand-in for the Unity engine's 2D physics (UnityEngine): Box, Circle and Polygon colliders as
// shapes in the world, point queries, and trigger and collision callbacks from overlaps frame by
// frame. There are no dynamics: a Rigidbody2D only holds its values, as gravity does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity, gravityScale = 1, mass = 1, drag, angularDrag;
        public bool isKinematic, simulated = true, freezeRotation;
        public RigidbodyType2D bodyType;
        public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }
        /// <summary>
        /// The mode is ignored: both Force and Impulse add f / mass to velocity at once, where
        /// Unity applies Force over the physics step and only Impulse at once; nothing here then
        /// moves the body by its velocity.
        /// </summary>
        public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) => velocity += f / mass;
        public void MovePosition(Vector2 p) => position = p;
        public void Sleep() { }
        public void WakeUp() { }
    }

    public class PointEffector2D : Behaviour
    {
        public float forceMagnitude, forceVariation, distanceScale = 1;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public bool usedByEffector;
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
        internal abstract bool Contains(Vector2 p);
        internal Vector2 Center => transform.TransformPoint(offset);
        internal float ScaleFactor { get { var s = transform.lossyScale; return Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
        public abstract Bounds bounds { get; }
        public bool OverlapPoint(Vector2 p) => Contains(p);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal Vector2[] Corners()
        {
            float hx = size.x / 2, hy = size.y / 2;
            return new[] { new Vector2(-hx, -hy), new Vector2(hx, -hy), new Vector2(hx, hy), new Vector2(-hx, hy) }
                .Select(c => (Vector2)transform.TransformPoint(c + offset)).ToArray();
        }
        internal override bool Contains(Vector2 p) => Physics2D.InPolygon(Corners(), p);
        public override Bounds bounds => Physics2D.BoundsOf(Corners());
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal float WorldRadius => radius * ScaleFactor;
        internal override bool Contains(Vector2 p) => (p - Center).magnitude <= WorldRadius;
        public override Bounds bounds => new Bounds(Center, new Vector3(WorldRadius * 2, WorldRadius * 2, 0));
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
        /// <summary>
        /// A collider here has only one path, and GetPath and SetPath ignore the index, where
        /// Unity's PolygonCollider2D can hold several paths.
        /// </summary>
        public int pathCount => 1;
        public Vector2[] GetPath(int i) => points;
        public void SetPath(int i, Vector2[] p) => points = p;
        internal Vector2[] World() => points.Select(c => (Vector2)transform.TransformPoint(c + offset)).ToArray();
        internal override bool Contains(Vector2 p) => Physics2D.InPolygon(World(), p);
        public override Bounds bounds => Physics2D.BoundsOf(World());
    }

    public class Collision2D
    {
        public Collider2D collider, otherCollider;
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Rigidbody2D rigidbody => collider.attachedRigidbody;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public Transform transform => collider?.transform;
        public static implicit operator bool(RaycastHit2D h) => h.collider != null;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static int NameToLayer(string n) => Array.IndexOf(names, n);
        public static string LayerToName(int i) => i >= 0 && i < names.Length ? names[i] : "";
        public static int GetMask(params string[] ns) => ns.Sum(n => NameToLayer(n) < 0 ? 0 : 1 << NameToLayer(n));
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        /// <summary>
        /// No query here reads this flag: OverlapPoint, OverlapPointAll and Raycast return trigger
        /// colliders even when it is false, where Unity skips them.
        /// </summary>
        public static bool queriesHitTriggers = true;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static IEnumerable<Collider2D> Live() =>
            Engine.SceneObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToArray();

        static bool InMask(Collider2D c, int mask) => (mask & (1 << c.gameObject.layer)) != 0;

        public static Collider2D OverlapPoint(Vector2 p, int layerMask = -5) => OverlapPointAll(p, layerMask).FirstOrDefault();
        public static Collider2D[] OverlapPointAll(Vector2 p, int layerMask = -5) =>
            Live().Where(c => InMask(c, layerMask) && c.Contains(p)).OrderBy(c => c.transform.position.z).ToArray();

        /// <summary>A ray here is a point test at its origin.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = -5)
        {
            // Direction and distance are ignored, so a collider anywhere along the ray but not
            // under its origin gives no hit, and the point is always the origin, where Unity
            // returns the point on the struck collider's edge.
            var c = OverlapPoint(origin, layerMask);
            return new RaycastHit2D { collider = c, point = origin };
        }

        /// <summary>The collider a pointer at this world point is over: the one nearest the camera,
        /// the newest among equals.</summary>
        internal static Collider2D TopAt(Vector2 p) =>
            Live().Where(c => c.gameObject.layer != 2 && c.Contains(p))
                .OrderBy(c => c.transform.position.z).ThenByDescending(c => c.gameObject.serial).FirstOrDefault();

        internal static bool InPolygon(Vector2[] poly, Vector2 p)
        {
            bool inside = false;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
                if ((poly[i].y > p.y) != (poly[j].y > p.y) &&
                    p.x < (poly[j].x - poly[i].x) * (p.y - poly[i].y) / (poly[j].y - poly[i].y) + poly[i].x)
                    inside = !inside;
            return inside;
        }

        internal static Bounds BoundsOf(Vector2[] pts)
        {
            float x0 = pts.Min(q => q.x), x1 = pts.Max(q => q.x), y0 = pts.Min(q => q.y), y1 = pts.Max(q => q.y);
            return new Bounds(new Vector3((x0 + x1) / 2, (y0 + y1) / 2, 0), new Vector3(x1 - x0, y1 - y0, 0));
        }

        /// <summary>
        /// Only a pair of circles is tested exactly: boxes and polygons are reduced to their
        /// axis-aligned bounds, so rotated or concave shapes report overlaps that Unity's exact
        /// shape tests would not.
        /// </summary>
        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D ca && b is CircleCollider2D cb) return (ca.Center - cb.Center).magnitude <= ca.WorldRadius + cb.WorldRadius;
            if (b is CircleCollider2D) (a, b) = (b, a);
            var bb = b.bounds;
            if (a is CircleCollider2D c)
            {
                var p = c.Center;
                var q = new Vector2(Mathf.Clamp(p.x, bb.min.x, bb.max.x), Mathf.Clamp(p.y, bb.min.y, bb.max.y));
                return (p - q).magnitude <= c.WorldRadius;
            }
            return a.bounds.Intersects(bb);
        }

        /// <summary>Trigger and collision callbacks from this frame's overlaps. As in the engine, a
        /// pair reports only where one side has a Rigidbody2D.</summary>
        internal static void Contacts()
        {
            var all = Live().ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    var a = all[i]; var b = all[j];
                    if (a.gameObject == b.gameObject) continue;
                    if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
                    if (a.attachedRigidbody != null && a.attachedRigidbody == b.attachedRigidbody) continue;
                    if (Overlap(a, b)) now.Add(a.gameObject.serial < b.gameObject.serial ? (a, b) : (b, a));
                }
            foreach (var (a, b) in now)
                Report(a, b, touching.Contains((a, b)) ? "Stay" : "Enter");
            foreach (var (a, b) in touching)
                if (!now.Contains((a, b)) && !a.destroyed && !b.destroyed) Report(a, b, "Exit");
            touching = now;
        }

        static void Report(Collider2D a, Collider2D b, string when)
        {
            if (a.isTrigger || b.isTrigger)
            {
                Engine.Send(a.gameObject, "OnTrigger" + when + "2D", b);
                Engine.Send(b.gameObject, "OnTrigger" + when + "2D", a);
            }
            else
            {
                Engine.Send(a.gameObject, "OnCollision" + when + "2D", new Collision2D { collider = b, otherCollider = a });
                Engine.Send(b.gameObject, "OnCollision" + when + "2D", new Collision2D { collider = a, otherCollider = b });
            }
        }

        internal static void Clear() => touching.Clear();
    }
}
