// Plain stand-in of the Unity engine's 2D physics: boxes, gravity, forces, landing on solid boxes and
// trigger enter and exit. No rotation, friction or sideways collisions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        internal Vector2 force;
        public Vector2 velocity;
        public float mass = 1;
        public float gravityScale = 1;
        public bool isKinematic;
        /// <summary>A force over the coming physics step, as ForceMode2D.Force.</summary>
        public void AddForce(Vector2 force) { this.force = this.force + force; }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        internal abstract (Vector2 min, Vector2 max) Box();
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override (Vector2 min, Vector2 max) Box()
        {
            var p = transform.position;
            return (new Vector2(p.x - size.x / 2, p.y - size.y / 2), new Vector2(p.x + size.x / 2, p.y + size.y / 2));
        }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset() { touching.Clear(); }

        static Collider2D[] Colliders() { return Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToArray(); }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            return Colliders().FirstOrDefault(c =>
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) return false;
                var (min, max) = c.Box();
                float dx = point.x - Math.Clamp(point.x, min.x, max.x), dy = point.y - Math.Clamp(point.y, min.y, max.y);
                return dx * dx + dy * dy <= radius * radius;
            });
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            var (aMin, aMax) = a.Box();
            var (bMin, bMax) = b.Box();
            return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y;
        }

        /// <summary>One physics step: bodies fall and take their forces, land on solid boxes, then triggers are sent.</summary>
        internal static void Simulate(float step)
        {
            var colliders = Colliders();
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                var push = body.force * (1 / body.mass);
                body.force = new Vector2(0, 0);
                // A kinematic body does not move at all here. In Unity a kinematic Rigidbody2D
                // ignores gravity and forces but still moves by its velocity.
                if (body.isKinematic) continue;
                body.velocity = body.velocity + (gravity * body.gravityScale + push) * step;
                float bottom = colliders.Where(c => c.gameObject == body.gameObject).Select(c => c.Box().min.y).DefaultIfEmpty(body.transform.position.y).Min();
                body.transform.position = body.transform.position + (Vector3)(body.velocity * step);
                foreach (var own in colliders.Where(c => c.gameObject == body.gameObject && !c.isTrigger))
                    foreach (var other in colliders.Where(c => c.gameObject != body.gameObject && !c.isTrigger && Overlap(own, c)))
                    {
                        float top = other.Box().max.y;
                        // A body lands only from above: one moving up passes through, and so does
                        // one whose bottom was already more than 0.01 below the box's top before
                        // the step. Unity would stop a dynamic body against a solid collider on
                        // any side.
                        if (body.velocity.y > 0 || bottom < top - 0.01f) continue;
                        body.transform.position = body.transform.position + new Vector3(0, top - own.Box().min.y, 0);
                        body.velocity = new Vector2(body.velocity.x, 0);
                    }
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && (a.GetComponent<Rigidbody2D>() || b.GetComponent<Rigidbody2D>()) && Overlap(a, b))
                        now.Add((a, b));
                }
            foreach (var pair in now.Where(p => !touching.Contains(p))) Tell(pair, "OnTriggerEnter2D");
            foreach (var pair in touching.Where(p => !now.Contains(p) && p.Item1 && p.Item2)) Tell(pair, "OnTriggerExit2D");
            touching = now;
        }

        static void Tell((Collider2D a, Collider2D b) pair, string message)
        {
            foreach (var script in pair.a.GetComponents<MonoBehaviour>()) Engine.Send(script, message, pair.b);
            foreach (var script in pair.b.GetComponents<MonoBehaviour>()) Engine.Send(script, message, pair.a);
        }
    }
}
