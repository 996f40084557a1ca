// Stand-in for Unity's colliders and trigger messages. A collider is a box round its object's
// position (its size times the object's own scale, not turned). At each FixedUpdate, two enabled
// colliders of active objects that overlap, one of them a trigger and one with a Rigidbody on its
// object or above (or a CharacterController), send OnTriggerEnter to the scripts of both objects,
// and OnTriggerExit once they part; a pair that is switched off or destroyed is forgotten without
// a message. At each FixedUpdate a body moves by its velocity, and one whose useGravity is set
// falls (Physics.gravity). A ray hits the nearest such box of an enabled collider.
// 2D colliders are plain components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set => isEnabled = value;
        }

        public bool isTrigger;

        public Vector3 center;

        internal virtual Vector3 Size => Vector3.one;

        /// <summary>The box's centre and size in the world.</summary>
        internal (Vector3 centre, Vector3 size) Box => (transform.position + center, Scaled(Size, transform.localScale));

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.gameObject.GetComponent<Rigidbody>() is Rigidbody body) return body;
                return null;
            }
        }

        public bool CompareTag(string tag) => gameObject.tag == tag;

        internal static bool Overlaps((Vector3 centre, Vector3 size) boxA, (Vector3 centre, Vector3 size) boxB)
        {
            var (a, sa) = boxA;
            var (b, sb) = boxB;
            return Mathf.Abs(a.x - b.x) * 2f < Mathf.Abs(sa.x) + Mathf.Abs(sb.x)
                && Mathf.Abs(a.y - b.y) * 2f < Mathf.Abs(sa.y) + Mathf.Abs(sb.y)
                && Mathf.Abs(a.z - b.z) * 2f < Mathf.Abs(sa.z) + Mathf.Abs(sb.z);
        }

        private static Vector3 Scaled(Vector3 size, Vector3 scale) => new Vector3(size.x * scale.x, size.y * scale.y, size.z * scale.z);
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        internal override Vector3 Size => size;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;

        internal override Vector3 Size => Vector3.one * (radius * 2f);
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;

        public float height = 2f;

        internal override Vector3 Size => new Vector3(radius * 2f, height, radius * 2f);
    }

    /// <summary>What OnCollisionEnter gets: the other object.</summary>
    public class Collision
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        internal static void Reset() => touching.Clear();

        /// <summary>The nearest box of an enabled collider on a layer of layerMask that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            bool hit = false;
            foreach (Collider c in Engine.Components<Collider>(false).Where(c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                var (centre, size) = c.Box;
                float near = 0f, far = maxDistance;
                for (int axis = 0; axis < 3 && near <= far; axis++)
                {
                    float o = ray.origin[axis] - centre[axis], d = ray.direction[axis], half = Mathf.Abs(size[axis]) / 2f;
                    if (Mathf.Abs(d) < 1e-6f)
                    {
                        if (Mathf.Abs(o) > half) far = -1f;
                        continue;
                    }
                    float t1 = (-half - o) / d, t2 = (half - o) / d;
                    near = Mathf.Max(near, Mathf.Min(t1, t2));
                    far = Mathf.Min(far, Mathf.Max(t1, t2));
                }
                if (near > far || (hit && near >= hitInfo.distance)) continue;
                hit = true;
                hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = c };
            }
            return hit;
        }

        /// <summary>Sends the trigger messages of this step, after the bodies move.</summary>
        internal static void Step()
        {
            foreach (Rigidbody body in Engine.Components<Rigidbody>(false))
            {
                if (body.useGravity) body.velocity += gravity * Time.fixedDeltaTime;
                body.transform.position += body.velocity * Time.fixedDeltaTime;
            }
            Collider[] all = Engine.Components<Collider>(false).Where(c => c.enabled).ToArray();
            Rigidbody[] bodies = all.Select(c => c.attachedRigidbody).ToArray();
            var boxes = all.Select(c => c.Box).ToArray();
            // Only pairs with a moving collider (a body or a CharacterController) can touch.
            int[] moving = Enumerable.Range(0, all.Length).Where(i => bodies[i] != null || all[i] is CharacterController).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
            {
                bool movingI = bodies[i] != null || all[i] is CharacterController;
                IEnumerable<int> others = movingI ? Enumerable.Range(i + 1, all.Length - i - 1) : moving.Where(j => j > i);
                foreach (int j in others)
                {
                    Collider a = all[i], b = all[j];
                    Rigidbody ra = bodies[i], rb = bodies[j];
                    if ((a.isTrigger || b.isTrigger) && (ra == null || ra != rb) && Collider.Overlaps(boxes[i], boxes[j])) now.Add((a, b));
                }
            }
            foreach (var pair in touching.ToArray())
            {
                if (now.Contains(pair)) continue;
                touching.Remove(pair);
                if (Live(pair.Item1) && Live(pair.Item2)) Send(pair, "OnTriggerExit");
            }
            foreach (var pair in now)
                if (touching.Add(pair)) Send(pair, "OnTriggerEnter");
        }

        private static bool Live(Collider c) => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;

        private static void Send((Collider a, Collider b) pair, string message)
        {
            Tell(pair.a, pair.b, message);
            if (Live(pair.a) && Live(pair.b)) Tell(pair.b, pair.a, message);
        }

        private static void Tell(Collider to, Collider other, string message)
        {
            foreach (MonoBehaviour mb in to.gameObject.GetComponents<MonoBehaviour>())
                if (mb.isActiveAndEnabled) Engine.Call(mb, message, other);
        }
    }
}
