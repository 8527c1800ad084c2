// Stand-in for Unity's engine (UnityEngine): plain 2D/3D physics (Rigidbody2D, colliders, trigger messages, no
// collision response) and renderer visibility to the main camera. Bounds ignore rotation.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public float drag;
        public bool isKinematic;

        internal void Integrate(float dt)
        {
            // A kinematic body does not move here at all, while Unity moves kinematic bodies by
            // their velocity.
            if (isKinematic)
            {
                return;
            }
            // Gravity is fixed at (0, -9.81) here, while Unity reads the configurable
            // Physics2D.gravity.
            velocity += new Vector2(0f, -9.81f) * gravityScale * dt;
            velocity *= 1f / (1f + dt * drag);
            Vector3 p = transform.position;
            transform.position = new Vector3(p.x + velocity.x * dt, p.y + velocity.y * dt, p.z);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        // Local outline points; a unit box by default.
        internal virtual Vector2[] Outline()
        {
            return new[] { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, 0.5f) };
        }

        public Bounds bounds
        {
            get
            {
                Vector2[] o = Outline();
                Vector3 s = transform.lossyScale, c = transform.position;
                Vector3[] p = new Vector3[o.Length];
                for (int i = 0; i < o.Length; i++)
                {
                    p[i] = new Vector3(c.x + (offset.x + o[i].x) * s.x, c.y + (offset.y + o[i].y) * s.y, c.z);
                }
                return Bounds.Around(p);
            }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Vector2[] Outline()
        {
            return new[] { new Vector2(-radius, -radius), new Vector2(radius, radius) };
        }
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };

        internal override Vector2[] Outline()
        {
            return points;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal virtual Vector3 Center { get { return Vector3.zero; } }
        internal virtual Vector3 Size { get { return Vector3.one; } }

        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale, c = transform.position + Vector3.Scale(Center, s);
                Vector3 h = Vector3.Scale(Size, s) * 0.5f;
                return Bounds.Around(new[] { c - h, c + h });
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override Vector3 Center { get { return center; } }
        internal override Vector3 Size { get { return size; } }
    }

    internal static class PhysicsWorld
    {
        static HashSet<Renderer> Visible = new HashSet<Renderer>();
        // Each touching pair is held in both orders, so each side gets its own message.
        static HashSet<(Component, Component)> touching = new HashSet<(Component, Component)>();

        struct Shape
        {
            public Component c;
            public Bounds b;
            public bool trigger;
            public Rigidbody2D body;
        }

        internal static void Step()
        {
            List<GameObject> active = new List<GameObject>();
            foreach (GameObject go in Host.Objects)
            {
                if (go.activeInHierarchy)
                {
                    active.Add(go);
                }
            }
            foreach (GameObject go in active)
            {
                foreach (Rigidbody2D rb in go.GetComponents<Rigidbody2D>())
                {
                    rb.Integrate(Time.fixedDeltaTime);
                }
            }
            List<Shape> shapes = new List<Shape>();
            foreach (GameObject go in active)
            {
                foreach (Collider2D c in go.GetComponents<Collider2D>())
                {
                    if (c.enabled)
                    {
                        shapes.Add(new Shape { c = c, b = c.bounds, trigger = c.isTrigger, body = BodyOf(c.transform) });
                    }
                }
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    if (c.enabled)
                    {
                        shapes.Add(new Shape { c = c, b = c.bounds, trigger = c.isTrigger });
                    }
                }
            }
            HashSet<Component> live = new HashSet<Component>();
            HashSet<(Component, Component)> now = new HashSet<(Component, Component)>();
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape a = shapes[i];
                live.Add(a.c);
                for (int j = i + 1; j < shapes.Count; j++)
                {
                    Shape b = shapes[j];
                    bool is2D = a.c is Collider2D;
                    // 3D has no rigidbodies here, so two 3D colliders need to be triggers both; 2D needs a body, as in Unity.
                    if (is2D != (b.c is Collider2D) || !(a.trigger || b.trigger)
                        || !(!is2D && a.trigger && b.trigger || (object)a.body != null || (object)b.body != null)
                        || (object)a.body != null && (object)a.body == b.body
                        || (object)a.c.gameObject == b.c.gameObject
                        || !(is2D ? a.b.Overlap2D(b.b) : a.b.Intersects(b.b)))
                    {
                        continue;
                    }
                    now.Add((a.c, b.c));
                    now.Add((b.c, a.c));
                }
            }
            HashSet<(Component, Component)> was = touching;
            touching = now;
            foreach ((Component, Component) p in now)
            {
                if (!was.Contains(p))
                {
                    Send(p, "OnTriggerEnter");
                }
            }
            foreach ((Component, Component) p in now)
            {
                // Only 3D pairs get a stay message here, while Unity also sends OnTriggerStay2D.
                if (p.Item1 is Collider)
                {
                    Send(p, "OnTriggerStay");
                }
            }
            // A pair that ends because a side was disabled, deactivated or destroyed gets no exit, as in Unity.
            foreach ((Component, Component) p in was)
            {
                if (!now.Contains(p) && live.Contains(p.Item1) && live.Contains(p.Item2))
                {
                    Send(p, "OnTriggerExit");
                }
            }
        }

        static Rigidbody2D BodyOf(Transform t)
        {
            for (; t != null; t = t.parent)
            {
                Rigidbody2D rb = t.GetComponent<Rigidbody2D>();
                if (rb != null)
                {
                    return rb;
                }
            }
            return null;
        }

        static void Send((Component, Component) p, string message)
        {
            Send(p.Item1.gameObject, p.Item1 is Collider2D ? message + "2D" : message, p.Item2);
        }

        static void Send(GameObject go, string message, object arg)
        {
            go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
        }

        internal static void UpdateVisibility()
        {
            // Only the main camera counts here, while Unity treats a renderer as visible to any
            // camera.
            Camera cam = Camera.main;
            HashSet<Renderer> now = new HashSet<Renderer>();
            if (cam != null)
            {
                Bounds view = cam.View;
                foreach (GameObject go in Host.Objects)
                {
                    if (go.activeInHierarchy)
                    {
                        foreach (Renderer r in go.GetComponents<Renderer>())
                        {
                            if (r.enabled && r.bounds.Overlap2D(view))
                            {
                                now.Add(r);
                            }
                        }
                    }
                }
            }
            HashSet<Renderer> was = Visible;
            Visible = now;
            foreach (Renderer r in was)
            {
                if (!now.Contains(r) && r != null)
                {
                    Send(r.gameObject, "OnBecameInvisible", null);
                }
            }
            foreach (Renderer r in now)
            {
                if (!was.Contains(r))
                {
                    Send(r.gameObject, "OnBecameVisible", null);
                }
            }
        }
    }
}
