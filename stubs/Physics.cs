// Stand-in for the Unity 4 engine (not the real thing): plain physics. Rays and line casts test the
// world bounds of enabled colliders; bodies fall and move by their velocity; no collision response
// (the host sends trigger and collision messages).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Physics here works with boxes only: every collider counts as its world-space axis-aligned
    /// box. Rays and CharacterController.Move test those boxes, and Physics.Step moves bodies by
    /// gravity and velocity with no drag, torque or contacts.
    /// </summary>
    public enum ForceMode { Force = 0, Impulse = 1 }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        internal virtual Vector3 LocalSize { get { return Vector3.one; } }
        // The world box around the collider's local box.
        public Bounds bounds
        {
            get
            {
                Vector3 min = Vector3.one * float.MaxValue, max = Vector3.one * float.MinValue;
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = LocalCenter + Vector3.Scale(LocalSize / 2, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                    Vector3 w = transform.TransformPoint(corner);
                    min = new Vector3(Math.Min(min.x, w.x), Math.Min(min.y, w.y), Math.Min(min.z, w.z));
                    max = new Vector3(Math.Max(max.x, w.x), Math.Max(max.y, w.y), Math.Max(max.z, w.z));
                }
                return new Bounds((min + max) / 2, max - min);
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return size; } }
    }
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        /// <summary>
        /// A sphere counts as the cube around it, so a ray can hit its corners where Unity's sphere
        /// would be missed.
        /// </summary>
        internal override Vector3 LocalSize { get { return Vector3.one * radius * 2; } }
    }

    public class CharacterController : Collider
    {
        public float height = 2, radius = 0.5f;
        public Vector3 center = Vector3.zero;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return new Vector3(radius * 2, height, radius * 2); } }
        public bool isGrounded { get; private set; }

        // Moves until the first collider in the way, then slides along it; reports which side was hit.
        public CollisionFlags Move(Vector3 motion)
        {
            CollisionFlags flags = CollisionFlags.None;
            for (int pass = 0; pass < 3 && motion.sqrMagnitude > 1e-12f; pass++)
            {
                Bounds own = bounds, hitBox = new Bounds();
                float length = motion.magnitude, nearest = length;
                bool hit = false;
                Ray ray = new Ray(own.center, motion);
                foreach (Collider c in Physics.Colliders(-1))
                {
                    if (c == this || c.isTrigger) continue;
                    Bounds grown = new Bounds(c.bounds.center, c.bounds.size + own.size);
                    float d;
                    if (grown.IntersectRay(ray, out d) && d < nearest) { nearest = d; hitBox = grown; hit = true; }
                }
                float moved = hit ? Math.Max(0, nearest - 0.001f) : length;
                transform.position += motion.normalized * moved;
                if (!hit) break;
                Vector3 at = own.center + motion.normalized * nearest;
                int axis = 0;
                float best = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    float gap = Math.Min(Math.Abs(at[i] - hitBox.min[i]), Math.Abs(at[i] - hitBox.max[i]));
                    if (gap < best) { best = gap; axis = i; }
                }
                if (axis != 1) flags |= CollisionFlags.CollidedSides;
                else flags |= motion.y < 0 ? CollisionFlags.CollidedBelow : CollisionFlags.CollidedAbove;
                motion -= motion.normalized * moved;
                motion[axis] = 0;
            }
            isGrounded = (flags & CollisionFlags.CollidedBelow) != 0;
            return flags;
        }
        public bool SimpleMove(Vector3 speed)
        {
            // The y of speed is kept here, whereas Unity's SimpleMove ignores it.
            Move((speed + Physics.gravity) * Time.deltaTime);
            return isGrounded;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity = Vector3.zero;
        public float mass = 1;
        public bool useGravity = true;
        public bool freezeRotation;
        internal bool sleeping;

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            sleeping = false;
            if (mode == ForceMode.Force) velocity += force / mass * Time.fixedDeltaTime;
            else velocity += force / mass;
        }
        /// <summary>
        /// The position is ignored, so no torque results, unlike Unity.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) { AddForce(force, mode); }
        public void Sleep() { sleeping = true; velocity = Vector3.zero; }

        internal void Step(float dt)
        {
            if (sleeping) return;
            if (useGravity) velocity += Physics.gravity * dt;
            transform.position += velocity * dt;
        }
    }

    public class Collision
    {
        public Vector3 relativeVelocity { get; internal set; }
        /// <summary>Host: a collision with this collider, received by an object with this body (or none).</summary>
        public Collision(Collider other, Rigidbody own)
        {
            relativeVelocity = (other.rigidbody == null ? Vector3.zero : other.rigidbody.velocity) - (own == null ? Vector3.zero : own.velocity);
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        internal static IEnumerable<Collider> Colliders(int layerMask)
        {
            foreach (GameObject g in Engine.objects.ToArray())
                if (Engine.Live(g) && (layerMask & (1 << g.layer)) != 0)
                    foreach (Component c in g.components) if (c is Collider && !c.destroyed && ((Collider)c).enabled) yield return (Collider)c;
        }

        internal static void Step()
        {
            foreach (Rigidbody b in Engine.objects.Where(Engine.Live).SelectMany(g => g.components.OfType<Rigidbody>()).ToArray()) b.Step(Time.fixedDeltaTime);
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            Ray ray = new Ray(origin, direction);
            foreach (Collider c in Colliders(layerMask))
            {
                float d;
                if (c.bounds.IntersectRay(ray, out d) && d <= distance)
                    hits.Add(new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) });
            }
            // Hits come back sorted nearest first, whereas Unity gives them in no set order.
            return hits.OrderBy(h => h.distance).ToArray();
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(origin, direction, distance, layerMask);
            hitInfo = hits.FirstOrDefault();
            return hits.Length > 0;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, distance, layerMask);
        }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            return Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);
        }
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask)
        {
            RaycastHit hit;
            return Linecast(start, end, out hit, layerMask);
        }
    }
}
