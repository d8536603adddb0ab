// Stand-in for Unity's 2-D physics: a plain step with forces, drag and hinge joints, circle contacts
// with the collision messages, and Linecast. No gravity. It is not the engine; see shared/STANDIN.md
// and the README.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public float drag;
        public bool isKinematic;
        internal Vector2 force;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        // Force on a held body goes to the body that holds it.
        public void AddForce(Vector2 f)
        {
            Holder().force += f;
        }

        internal HingeJoint2D Joint()
        {
            HingeJoint2D j = GetComponent<HingeJoint2D>();
            return j != null && j.enabled && j.connectedBody != null ? j : null;
        }

        internal Rigidbody2D Holder()
        {
            return Joint() == null ? this : Joint().connectedBody.Holder();
        }

        // A held body sits at its holder's position plus the offset it had when the joint first
        // acted.
        internal void Place()
        {
            HingeJoint2D j = Joint();
            if (j == null)
            {
                return;
            }
            j.connectedBody.Place();
            if (!j.acted)
            {
                j.offset = transform.position - j.connectedBody.transform.position;
                j.acted = true;
            }
            // A held body is welded at a fixed offset and never turns, unlike Unity's hinge, which
            // lets it rotate about the anchor.
            transform.position = j.connectedBody.transform.position + j.offset;
            velocity = j.connectedBody.velocity;
        }
    }

    public class HingeJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        internal bool acted;
        internal Vector3 offset;
    }

    public class Collider2D : Behaviour
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public ContactPoint2D[] contacts;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public struct RaycastHit2D
    {
        /// <summary>
        /// Only the collider is filled, and there is no implicit bool conversion as Unity's
        /// RaycastHit2D has.
        /// </summary>
        public Collider2D collider;
    }

    public static class Physics2D
    {
        static readonly HashSet<KeyValuePair<CircleCollider2D, CircleCollider2D>> touching = new HashSet<KeyValuePair<CircleCollider2D, CircleCollider2D>>();

        static List<T> Live<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component c in Engine.components)
            {
                Behaviour b = c as Behaviour;
                if (c is T && (b == null || b.enabled) && c.gameObject.activeInHierarchy)
                {
                    found.Add((T)c);
                }
            }
            return found;
        }

        // The collider nearest to start whose circle the segment crosses.
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end)
        {
            RaycastHit2D hit = new RaycastHit2D();
            float best = float.MaxValue;
            Vector2 d = end - start;
            foreach (CircleCollider2D c in Live<CircleCollider2D>())
            {
                Vector2 f = start - (Vector2)c.transform.position;
                float a = d.x * d.x + d.y * d.y;
                float b = 2 * (f.x * d.x + f.y * d.y);
                float e = f.x * f.x + f.y * f.y - c.radius * c.radius;
                float disc = b * b - 4 * a * e;
                float t = e <= 0 ? 0 : disc < 0 || a == 0 ? -1 : (-b - (float)Math.Sqrt(disc)) / (2 * a);
                if (t >= 0 && t <= 1 && t < best)
                {
                    best = t;
                    hit.collider = c;
                }
            }
            return hit;
        }

        static Rigidbody2D FreeBody(Component c)
        {
            Rigidbody2D body = c.GetComponentInParent<Rigidbody2D>();
            body = body == null ? null : body.Holder();
            return body != null && !body.isKinematic ? body : null;
        }

        internal static void Step(float dt)
        {
            List<Rigidbody2D> bodies = Live<Rigidbody2D>();
            foreach (Rigidbody2D b in bodies)
            {
                if (!b.isKinematic && b.Joint() == null)
                {
                    b.velocity = (b.velocity + b.force / b.mass * dt) * (1 - b.drag * dt);
                    b.position = b.position + b.velocity * dt;
                }
                b.force = new Vector2(0, 0);
            }
            bodies.ForEach(b => b.Place());
            List<CircleCollider2D> colliders = Live<CircleCollider2D>();
            touching.RemoveWhere(p => !colliders.Contains(p.Key) || !colliders.Contains(p.Value));
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Touch(colliders[i], colliders[j], bodies);
                }
            }
        }

        static void Touch(CircleCollider2D a, CircleCollider2D b, List<Rigidbody2D> bodies)
        {
            if (a.transform.root == b.transform.root)
            {
                return;
            }
            Rigidbody2D fa = FreeBody(a);
            Rigidbody2D fb = FreeBody(b);
            if (fa == null && fb == null)
            {
                return;
            }
            Vector2 pa = a.transform.position;
            Vector2 pb = b.transform.position;
            float dist = (pa - pb).magnitude;
            float reach = a.radius + b.radius;
            Vector2 point = pa + (pb - pa) * (a.radius / reach);
            KeyValuePair<CircleCollider2D, CircleCollider2D> key = new KeyValuePair<CircleCollider2D, CircleCollider2D>(a, b);
            if (dist >= reach - 0.0001f)
            {
                if (touching.Remove(key))
                {
                    Send(a, b, "OnCollisionExit2D", point);
                    Send(b, a, "OnCollisionExit2D", point);
                }
                return;
            }
            if (touching.Add(key))
            {
                Send(a, b, "OnCollisionEnter2D", point);
                Send(b, a, "OnCollisionEnter2D", point);
            }
            // Pushed apart until the circles just touch. Two free bodies exchange their speeds along
            // the line of centres as in an elastic hit; against anything else a body's speed along
            // it is reflected.
            Vector2 n = dist > 1e-5f ? (pa - pb) / dist : new Vector2(1, 0);
            float depth = reach - dist;
            if (fa != null && fb != null)
            {
                Hit(fa, fb, n, depth, bodies);
            }
            else
            {
                Push(fa, n, depth);
                Push(fb, n * -1, depth);
            }
            bodies.ForEach(x => x.Place());
        }

        static void Push(Rigidbody2D body, Vector2 n, float depth)
        {
            if (body == null)
            {
                return;
            }
            body.position = body.position + n * depth;
            float along = body.velocity.x * n.x + body.velocity.y * n.y;
            if (along < 0)
            {
                // Speed along the normal is reflected in full; Unity's default material has no
                // bounciness, so a body there would stop along the normal rather than bounce.
                body.velocity = body.velocity - n * (2 * along);
            }
        }

        // A free body and the bodies it holds move as one, with their masses together.
        static float Mass(Rigidbody2D body, List<Rigidbody2D> bodies)
        {
            float mass = 0;
            foreach (Rigidbody2D b in bodies)
            {
                mass += b.Holder() == body ? b.mass : 0;
            }
            return mass;
        }

        static void Hit(Rigidbody2D a, Rigidbody2D b, Vector2 n, float depth, List<Rigidbody2D> bodies)
        {
            a.position = a.position + n * (depth / 2);
            b.position = b.position - n * (depth / 2);
            float ua = a.velocity.x * n.x + a.velocity.y * n.y;
            float ub = b.velocity.x * n.x + b.velocity.y * n.y;
            if (ua >= ub)
            {
                return;
            }
            float ma = Mass(a, bodies);
            float mb = Mass(b, bodies);
            // This exchange is fully elastic, whereas Unity's default bounciness of zero leaves
            // both bodies with one shared speed along the normal.
            a.velocity = a.velocity + n * ((ua * (ma - mb) + 2 * mb * ub) / (ma + mb) - ua);
            b.velocity = b.velocity + n * ((ub * (mb - ma) + 2 * ma * ua) / (ma + mb) - ub);
        }

        static void Send(CircleCollider2D self, CircleCollider2D other, string message, Vector2 point)
        {
            Collision2D collision = new Collision2D();
            collision.gameObject = other.gameObject;
            collision.contacts = new ContactPoint2D[] { new ContactPoint2D { point = point } };
            // Only scripts on the collider's own object get the message; Unity also sends it to
            // scripts on the object of the attached Rigidbody2D.
            foreach (Component c in self.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    Engine.Call(c, message, collision);
                }
            }
        }
    }
}
