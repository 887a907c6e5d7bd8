// Stand-in for UnityEngine's Collider, BoxCollider, SphereCollider and Rigidbody: world-space box bounds and OnTriggerEnter/OnTriggerExit
// on overlap changes of a pair where at least one side has a Rigidbody (on its object or a parent), as in Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        internal static readonly List<Collider> all = new List<Collider>();
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public Collider()
        {
            all.Add(this);
        }

        public bool enabled { get; set; } = true;

        public Vector3 center { get; set; }

        internal virtual Vector3 Extents => Vector3.zero;

        private bool Live => !destroyed && enabled && gameObject.activeInHierarchy;

        private bool Overlaps(Collider other)
        {
            Vector3 d = transform.TransformPoint(center) - other.transform.TransformPoint(other.center);
            Vector3 e = Extents + other.Extents;
            // Overlap is an axis-aligned box test, so spheres count as cubes and rotation is
            // ignored, unlike Unity's real shapes.
            return Mathf.Abs(d.x) <= e.x && Mathf.Abs(d.y) <= e.y && Mathf.Abs(d.z) <= e.z;
        }

        internal static void CheckTriggers()
        {
            all.RemoveAll(c => c.destroyed);
            Collider[] live = all.Where(c => c.Live).ToArray();
            bool[] moved = live.Select(c => (bool)c.GetComponentInParent<Rigidbody>()).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Length; i++)
            {
                for (int j = i + 1; j < live.Length; j++)
                {
                    // There is no isTrigger flag here, so every overlapping pair with a Rigidbody
                    // gets trigger messages, while Unity sends these only when one collider is a
                    // trigger.
                    if (live[i].gameObject != live[j].gameObject && (moved[i] || moved[j]) && live[i].Overlaps(live[j]))
                    {
                        now.Add((live[i], live[j]));
                    }
                }
            }
            HashSet<(Collider, Collider)> before = touching;
            touching = now;
            foreach (var pair in now.Where(p => !before.Contains(p)))
            {
                Send(pair, "OnTriggerEnter");
            }
            foreach (var pair in before.Where(p => !now.Contains(p) && p.Item1.Live && p.Item2.Live))
            {
                Send(pair, "OnTriggerExit");
            }
        }

        private static void Send((Collider a, Collider b) pair, string message)
        {
            foreach (MonoBehaviour mb in pair.a.gameObject.GetComponents<MonoBehaviour>())
            {
                mb.Send(message, pair.b);
            }
            foreach (MonoBehaviour mb in pair.b.gameObject.GetComponents<MonoBehaviour>())
            {
                mb.Send(message, pair.a);
            }
        }
    }

    public class Rigidbody : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;

        internal override Vector3 Extents
        {
            get
            {
                Vector3 s = Vector3.Scale(size, transform.lossyScale) * 0.5f;
                return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
            }
        }
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;

        internal override Vector3 Extents
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
                return new Vector3(r, r, r);
            }
        }
    }
}
