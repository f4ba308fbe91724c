// Stand-in for Unity's colliders, layers and Physics queries: answers from the colliders that exist
// (spheres, boxes as axis-aligned boxes, capsules as segments with a radius), with plain overlap tests,
// and the trigger messages of each frame's physics step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Bounds bounds { get { Vector3 e = Extents(); return new Bounds(WorldCenter, e * 2f); } }
        public Vector3 center { get; set; }
        internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
        internal virtual Vector3 Extents() { return Vector3.zero; }
        /// Distance from p to the collider's surface (0 inside).
        internal virtual float Distance(Vector3 p) { return Vector3.Distance(p, WorldCenter); }
        internal static float MaxAbs(Vector3 s) { return Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); }
        public Vector3 ClosestPointOnBounds(Vector3 p)
        {
            Bounds b = bounds;
            return Vector3.Max(b.min, Vector3.Min(b.max, p));
        }
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        float WorldRadius { get { return radius * MaxAbs(transform.lossyScale); } }
        internal override Vector3 Extents() { float r = WorldRadius; return new Vector3(r, r, r); }
        internal override float Distance(Vector3 p) { return Mathf.Max(0f, Vector3.Distance(p, WorldCenter) - WorldRadius); }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        internal override Vector3 Extents()
        {
            Vector3 s = Vector3.Scale(size, transform.lossyScale) * 0.5f;
            return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
        }
        internal override float Distance(Vector3 p) { return Vector3.Distance(p, ClosestPointOnBounds(p)); }
    }

    public class CapsuleCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// 0 = X, 1 = Y, 2 = Z.
        public int direction { get; set; } = 1;
        internal override Vector3 Extents()
        {
            Vector3 s = transform.lossyScale;
            float r = radius * MaxAbs(s);
            Vector3 e = new Vector3(r, r, r);
            e[direction] = Mathf.Max(r, height * 0.5f * Mathf.Abs(s[direction]));
            return e;
        }
        internal override float Distance(Vector3 p)
        {
            Vector3 s = transform.lossyScale;
            float r = radius * MaxAbs(s);
            Vector3 axis = Vector3.zero;
            axis[direction] = 1f;
            Vector3 half = transform.rotation * axis * Mathf.Max(0f, height * 0.5f * Mathf.Abs(s[direction]) - r);
            Vector3 c = WorldCenter;
            return Mathf.Max(0f, Physics.SegmentDistance(c - half, c + half, p) - r);
        }
    }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        public int value { get; set; }
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
        /// Built-in layers keep Unity's numbers; the game's own layers get the next free number on first use.
        public static int NameToLayer(string layerName)
        {
            int i = names.IndexOf(layerName);
            // Unity returns -1 for a name that is not set up as a layer. This stub instead adds
            // the name and returns its new number, up to 32 names in all, and returns -1 only for
            // an empty name or a full list.
            if (i < 0 && names.Count < 32 && !string.IsNullOrEmpty(layerName)) { names.Add(layerName); i = names.Count - 1; }
            return i;
        }
        public static string LayerToName(int layer) { return layer >= 0 && layer < names.Count ? names[layer] : ""; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        static IEnumerable<Collider> Live(int layerMask)
        {
            foreach (GameObject go in EngineLoop.AllObjects)
                if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
                    foreach (Component c in go.components)
                        if (c is Collider col && col.enabled) yield return col;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, DefaultRaycastLayers); }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return Live(layerMask).Where(c => c.Distance(position) <= radius).ToArray();
        }
        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers) { return OverlapSphere(position, radius, layerMask).Length > 0; }

        /// Sweeps the capsule (segment p1-p2, radius) along direction: every collider it touches, with the
        /// distance swept when it first touched.
        public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
            Vector3 d = direction.normalized;
            maxDistance = Mathf.Min(maxDistance, 1000f);
            // Unity sweeps the capsule continuously, but here it is tested only at steps of
            // max(0.05, radius/2), with the distance capped at 1000. So with radius 0.4 the step
            // is 0.2, and a collider first reached at 0.33 is reported at 0.4. The normal also
            // points from the collider's centre, not from the surface.
            float step = Mathf.Max(0.05f, radius * 0.5f);
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Live(layerMask))
            {
                for (float s = 0f; s <= maxDistance + step * 0.5f; s += step)
                {
                    float t = Mathf.Min(s, maxDistance);
                    Vector3 a = point1 + d * t, b = point2 + d * t;
                    Vector3 closest = ClosestOnSegment(a, b, c.WorldCenter);
                    if (c.Distance(closest) <= radius)
                    {
                        hits.Add(new RaycastHit { collider = c, distance = t, point = c.ClosestPointOnBounds(closest), normal = (closest - c.WorldCenter).normalized });
                        break;
                    }
                }
            }
            return hits.ToArray();
        }
        public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity)
        {
            return CapsuleCastAll(point1, point2, radius, direction, maxDistance, DefaultRaycastLayers);
        }

        static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

        /// The trigger messages of a physics step: a collider coming into a trigger's volume (or a trigger
        /// onto it) sends OnTriggerEnter to both objects, one leaving sends OnTriggerExit.
        internal static void SendTriggers()
        {
            // Unlike Unity, no Rigidbody is needed on either side, two triggers never pair, and
            // overlap is judged from a centre against the larger extent. OnTriggerStay is never
            // sent.
            List<Collider> all = Live(~0).ToList();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            foreach (Collider t in all.Where(c => c.isTrigger))
                foreach (Collider c in all)
                    if (!c.isTrigger && c.gameObject != t.gameObject && (t.Distance(c.WorldCenter) <= Collider.MaxAbs(c.Extents()) || c.Distance(t.WorldCenter) <= Collider.MaxAbs(t.Extents())))
                        now.Add(new KeyValuePair<Collider, Collider>(t, c));
            HashSet<KeyValuePair<Collider, Collider>> before = touching;
            touching = now;
            foreach (KeyValuePair<Collider, Collider> p in now.Where(p => !before.Contains(p)))
                Send(p, "OnTriggerEnter");
            foreach (KeyValuePair<Collider, Collider> p in before.Where(p => !now.Contains(p)))
                Send(p, "OnTriggerExit");
        }

        static void Send(KeyValuePair<Collider, Collider> pair, string message)
        {
            if (pair.Key && pair.Key.gameObject.activeInHierarchy) pair.Key.gameObject.SendMessage(message, pair.Value, SendMessageOptions.DontRequireReceiver);
            if (pair.Value && pair.Value.gameObject.activeInHierarchy) pair.Value.gameObject.SendMessage(message, pair.Key, SendMessageOptions.DontRequireReceiver);
        }

        internal static Vector3 ClosestOnSegment(Vector3 a, Vector3 b, Vector3 p)
        {
            Vector3 ab = b - a;
            float l = ab.sqrMagnitude;
            return l < 1e-12f ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / l);
        }
        internal static float SegmentDistance(Vector3 a, Vector3 b, Vector3 p) { return Vector3.Distance(p, ClosestOnSegment(a, b, p)); }
    }
}
