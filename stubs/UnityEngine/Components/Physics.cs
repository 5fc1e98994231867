// Stand-in for UnityEngine's physics, kept plain: after each fixed step (0.02 s) every non-kinematic
// Rigidbody of an active object integrates gravity and drag, moves its transform and bounces on the
// floor plane y = 0 with its collider's bounciness. Trigger contacts between a rigidbody's collider and
// another collider (sphere/sphere, sphere/box) send OnTriggerEnter/OnTriggerExit(Collider) to both
// sides. Colliders do not otherwise collide with each other.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        static readonly HashSet<KeyValuePair<Collider, Collider>> s_Contacts = new HashSet<KeyValuePair<Collider, Collider>>();

        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        // A floor impact slower than this does not bounce: the body comes to rest.
        public static float bounceThreshold { get; set; } = 2f;

        internal static bool IsLive(Component c)
        {
            return c != null && c.m_GameObject != null && c.m_GameObject.activeInHierarchy && !c.m_GameObject.IsAsset;
        }

        internal static void Step()
        {
            float dt = Time.fixedDeltaTime;
            foreach (Rigidbody rb in Rigidbody.Live())
            {
                if (!rb.isKinematic)
                {
                    Integrate(rb, dt);
                }
            }
            UpdateTriggers();
        }

        static void Integrate(Rigidbody rb, float dt)
        {
            Vector3 v = rb.velocity;
            if (rb.useGravity)
            {
                v += gravity * dt;
            }
            v *= 1f / (1f + rb.drag * dt);
            Transform t = rb.transform;
            t.position += v * dt;
            foreach (Collider c in rb.GetComponentsInChildren<Collider>())
            {
                if (!c.enabled || c.isTrigger || c.attachedRigidbody != rb)
                {
                    continue;
                }
                float bottom = c.Bottom();
                if (bottom < 0f)
                {
                    t.position += new Vector3(0f, -bottom, 0f);
                    if (v.y < 0f)
                    {
                        float bounciness = c.material != null ? c.material.bounciness : 0f;
                        v.y = -v.y >= bounceThreshold ? -v.y * bounciness : 0f;
                    }
                }
            }
            rb.velocity = v;
        }

        static void UpdateTriggers()
        {
            List<Collider> live = Collider.Live();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i];
                    Collider b = live[j];
                    Rigidbody ra = a.attachedRigidbody;
                    Rigidbody rb = b.attachedRigidbody;
                    if ((a.isTrigger || b.isTrigger) && (ra != null || rb != null) && ra != rb && Collider.Overlap(a, b))
                    {
                        now.Add(new KeyValuePair<Collider, Collider>(a, b));
                    }
                }
            }
            // No OnTriggerStay is ever sent, unlike Unity, which sends it on each physics step
            // while a pair stays in contact.
            foreach (KeyValuePair<Collider, Collider> pair in now)
            {
                if (!s_Contacts.Contains(pair))
                {
                    Send(pair.Key, pair.Value, "OnTriggerEnter");
                    Send(pair.Value, pair.Key, "OnTriggerEnter");
                }
            }
            foreach (KeyValuePair<Collider, Collider> pair in s_Contacts)
            {
                if (!now.Contains(pair) && live.Contains(pair.Key) && live.Contains(pair.Value))
                {
                    Send(pair.Key, pair.Value, "OnTriggerExit");
                    Send(pair.Value, pair.Key, "OnTriggerExit");
                }
            }
            s_Contacts.Clear();
            s_Contacts.UnionWith(now);
        }

        // To the collider's object and, if elsewhere, to the object of its rigidbody.
        static void Send(Collider self, Collider other, string message)
        {
            SendTo(self.gameObject, other, message);
            Rigidbody rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject)
            {
                SendTo(rb.gameObject, other, message);
            }
        }

        static void SendTo(GameObject go, Collider other, string message)
        {
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                if (!mb.m_Destroyed)
                {
                    EngineLoop.SendWithArgument(mb, message, other);
                }
            }
        }
    }

    public sealed class Rigidbody : Component
    {
        static readonly List<Rigidbody> s_All = new List<Rigidbody>();

        static Rigidbody()
        {
            EngineLoop.FixedStepped += Physics.Step;
        }

        public Rigidbody()
        {
            s_All.Add(this);
        }

        public Vector3 velocity { get; set; }
        /// <summary>
        /// mass has no effect in this stub, whereas in Unity it sets how the body responds to
        /// forces and to collisions with other bodies.
        /// </summary>
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }

        internal static List<Rigidbody> Live()
        {
            s_All.RemoveAll(r => r.m_Destroyed);
            return s_All.FindAll(r => Physics.IsLive(r));
        }
    }

    public sealed class PhysicMaterial : Object
    {
        public PhysicMaterial()
        {
        }

        public PhysicMaterial(string name)
        {
            this.name = name;
        }

        public float bounciness { get; set; }
    }

    public abstract class Collider : Component
    {
        static readonly List<Collider> s_All = new List<Collider>();

        protected Collider()
        {
            s_All.Add(this);
        }

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public PhysicMaterial material { get; set; }

        // The rigidbody on this object or the nearest parent.
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody rb = t.GetComponent<Rigidbody>();
                    if (rb != null)
                    {
                        return rb;
                    }
                }
                return null;
            }
        }

        // Lowest world y of the collider.
        internal abstract float Bottom();

        internal static List<Collider> Live()
        {
            s_All.RemoveAll(c => c.m_Destroyed);
            return s_All.FindAll(c => c.enabled && Physics.IsLive(c));
        }

        internal static bool Overlap(Collider a, Collider b)
        {
            SphereCollider sa = a as SphereCollider;
            SphereCollider sb = b as SphereCollider;
            if (sa != null && sb != null)
            {
                return Vector3.Distance(sa.WorldCenter, sb.WorldCenter) <= sa.WorldRadius + sb.WorldRadius;
            }
            if (sa != null && b is BoxCollider)
            {
                return ((BoxCollider)b).Touches(sa);
            }
            if (sb != null && a is BoxCollider)
            {
                return ((BoxCollider)a).Touches(sb);
            }
            // Box/box pairs never overlap here, so they raise no trigger messages; Unity detects
            // triggers between any pair of collider shapes.
            return false;
        }
    }

    public sealed class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }

        internal Vector3 WorldCenter
        {
            get { return transform.TransformPoint(center); }
        }

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            }
        }

        internal override float Bottom()
        {
            return WorldCenter.y - WorldRadius;
        }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }

        internal override float Bottom()
        {
            float bottom = float.MaxValue;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f);
                bottom = Mathf.Min(bottom, transform.TransformPoint(center + Vector3.Scale(corner, size)).y);
            }
            return bottom;
        }

        // The point of the box nearest the sphere's centre lies within the sphere.
        internal bool Touches(SphereCollider sphere)
        {
            Vector3 c = sphere.WorldCenter;
            Vector3 local = transform.InverseTransformPoint(c);
            Vector3 min = center - size * 0.5f;
            Vector3 max = center + size * 0.5f;
            Vector3 nearest = new Vector3(Mathf.Clamp(local.x, min.x, max.x), Mathf.Clamp(local.y, min.y, max.y), Mathf.Clamp(local.z, min.z, max.z));
            return Vector3.Distance(transform.TransformPoint(nearest), c) <= sphere.WorldRadius;
        }
    }
}
