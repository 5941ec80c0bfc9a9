// Stand-in for the 2D engine's API (not the engine): colliders, Rigidbody2D, Physics2D.GetRayIntersection,
// RaycastHit2D and the trigger messages. Shapes are boxes in their transform's space.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public Bounds bounds { get { Vector3 c, s; LocalBox(out c, out s); return Renderer.WorldBox(transform, c, s); } }
        internal virtual void LocalBox(out Vector3 center, out Vector3 size) { center = Vector3.zero; size = Vector3.one; }

        // Distance along the ray to the collider's world box (slab test), or -1.
        internal float RayHit(Ray ray)
        {
            Bounds b = bounds;
            Vector3 o = ray.origin, d = ray.direction, min = b.min, max = b.max;
            float t0 = 0f, t1 = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < min[i] - 1e-5f || o[i] > max[i] + 1e-5f) return -1f; continue; }
                float a = (min[i] - o[i]) / d[i], c = (max[i] - o[i]) / d[i];
                t0 = Math.Max(t0, Math.Min(a, c)); t1 = Math.Min(t1, Math.Max(a, c));
            }
            return t0 <= t1 ? t0 : -1f;
        }
    }

    // The mesh is its MeshRenderer's (a primitive's box).
    public class MeshCollider : Collider
    {
        internal override void LocalBox(out Vector3 center, out Vector3 size)
        {
            MeshRenderer r = GetComponent<MeshRenderer>();
            center = Vector3.zero; size = r != null ? r.meshSize : Vector3.one;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal Vector2 boxSize = Vector2.one;

        public Bounds bounds
        {
            get
            {
                Bounds b = Renderer.WorldBox(transform, new Vector3(offset.x, offset.y, 0f), new Vector3(boxSize.x, boxSize.y, 0f));
                return new Bounds(new Vector3(b.center.x, b.center.y, transform.position.z), new Vector3(b.size.x, b.size.y, 0f));
            }
        }
        public Rigidbody2D attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parentField) { var rb = t.gameObject.GetComponent<Rigidbody2D>(); if (rb != null) return rb; } return null; }
        }

        public bool OverlapPoint(Vector2 point)
        {
            Vector3 l = transform.InverseTransformPoint(new Vector3(point.x, point.y, transform.position.z));
            return Math.Abs(l.x - offset.x) <= boxSize.x / 2f && Math.Abs(l.y - offset.y) <= boxSize.y / 2f;
        }

        // Added to an object that shows something, the shape takes the size of what it shows.
        internal override void EngineAdded()
        {
            Renderer r = GetComponent<Renderer>();
            Vector3 c, s;
            if (r != null && r.LocalBox(out c, out s) && s.x > 0f && s.y > 0f) { offset = new Vector2(c.x, c.y); boxSize = new Vector2(s.x, s.y); }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get { return boxSize; } set { boxSize = value; } }
    }

    // Its outline is taken as the box of the renderer it was added to.
    public class PolygonCollider2D : Collider2D { }

    /// <summary>
    /// Bodies here never collide: nothing stops or pushes them, and only trigger overlaps are
    /// reported. angularDrag is stored but has no effect. Unity's Rigidbody2D also collides with
    /// non-trigger colliders and steps at the fixed timestep, not once per frame.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public float mass = 1f, gravityScale = 1f, angularDrag = 0.05f;
        public bool isKinematic;
        Vector2 velocity, force;

        public void AddForce(Vector2 f) { force += f; }

        // Simple integration each frame: gravity × gravityScale and the forces added, then the move.
        internal override void EngineTick()
        {
            // A kinematic body does not move at all here, and its added forces are dropped. In
            // Unity a kinematic Rigidbody2D ignores gravity and forces but still moves by its
            // velocity.
            if (isKinematic) { force = Vector2.zero; return; }
            float dt = Time.deltaTime;
            velocity += (new Vector2(0f, -9.81f) * gravityScale + force / Math.Max(mass, 0.0001f)) * dt;
            force = Vector2.zero;
            transform.position += new Vector3(velocity.x, velocity.y, 0f) * dt;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics2D
    {
        public static RaycastHit2D GetRayIntersection(Ray ray, float distance, int layerMask)
        {
            Collider2D best = null; float bestT = float.MaxValue;
            foreach (Collider2D c in Live<Collider2D>())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float t; Vector3 p;
                if (RayHit(c, ray, out t, out p) && t <= distance && t < bestT) { best = c; bestT = t; }
            }
            return new RaycastHit2D { collider = best };
        }

        // A 2D shape lies in the plane z = its transform's z.
        internal static bool RayHit(Collider2D c, Ray ray, out float t, out Vector3 p)
        {
            t = 0f; p = Vector3.zero;
            float z = c.transform.position.z;
            if (Math.Abs(ray.direction.z) < 1e-9f) return false;
            t = (z - ray.origin.z) / ray.direction.z;
            if (t < 0f) return false;
            p = ray.origin + ray.direction * t;
            return c.OverlapPoint(new Vector2(p.x, p.y));
        }

        internal static IEnumerable<T> Live<T>() where T : Component
        {
            foreach (Component c in Engine.components.ToArray())
                if (c is T && !c.destroyed && c.gameObject.activeInHierarchy && (c is Collider2D ? ((Collider2D)c).enabledField : !(c is Collider) || ((Collider)c).enabled))
                    yield return (T)c;
        }

        static readonly HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
        internal static void Reset() { touching.Clear(); }

        // A collider of a Rigidbody2D meeting a trigger (boxes overlapping in x and y): OnTriggerEnter2D to
        // both objects, each given the other's collider.
        internal static void CheckTriggers()
        {
            // Only OnTriggerEnter2D is sent, once when a pair starts overlapping. Unity also sends
            // OnTriggerStay2D each step while the pair overlaps and OnTriggerExit2D when it parts;
            // neither is ever sent here.
            Collider2D[] all = Live<Collider2D>().ToArray();
            var now = new HashSet<Tuple<Collider2D, Collider2D>>();
            foreach (Collider2D a in all)
            {
                Rigidbody2D ra = a.attachedRigidbody;
                if (ra == null) continue;
                Bounds ba = a.bounds;
                foreach (Collider2D b in all)
                {
                    if (a == b || (!a.isTrigger && !b.isTrigger) || b.attachedRigidbody == ra) continue;
                    if (b.attachedRigidbody != null && now.Contains(Tuple.Create(b, a))) continue;
                    Bounds bb = b.bounds;
                    if (ba.min.x > bb.max.x || bb.min.x > ba.max.x || ba.min.y > bb.max.y || bb.min.y > ba.max.y) continue;
                    now.Add(Tuple.Create(a, b));
                }
            }
            foreach (var pair in now.Where(p => !touching.Contains(p) && !touching.Contains(Tuple.Create(p.Item2, p.Item1))).ToArray())
            {
                pair.Item1.gameObject.SendMessage("OnTriggerEnter2D", pair.Item2, SendMessageOptions.DontRequireReceiver);
                pair.Item2.gameObject.SendMessage("OnTriggerEnter2D", pair.Item1, SendMessageOptions.DontRequireReceiver);
            }
            touching.Clear();
            touching.UnionWith(now);
        }
    }
}
