// Stand-in for Unity's UnityEngine physics (Rigidbody, Collider, Collision, Physics, CharacterController,
// WheelCollider, HingeJoint): plain physics, not a physics engine. A collider is a box round its object's
// position sized by its scale; bodies are integrated after each FixedUpdate and overlapping boxes get
// the contact messages; nothing is pushed apart and no wheel drives. See README.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum CollisionFlags { None = 0, CollidedBelow = 4 }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;
        /// <summary>Radians a second about each world axis.</summary>
        public Vector3 angularVelocity;
        public float drag;
        public bool useGravity = true;
        public bool isKinematic;
        public bool freezeRotation;
        public bool detectCollisions = true;
        public Vector3 centerOfMass;
        private Vector3 force, torque;

        /// <summary>A solid box of the body's size and mass.</summary>
        public Vector3 inertiaTensor
        {
            get
            {
                Vector3 s = Physics.Size(GetComponent<Collider>(), transform);
                return mass / 12 * new Vector3(s.y * s.y + s.z * s.z, s.x * s.x + s.z * s.z, s.x * s.x + s.y * s.y);
            }
        }

        public Vector3 position { get { return transform.position; } }

        public void AddForce(Vector3 force) { this.force += force; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(float x, float y, float z) { AddForce(transform.TransformDirection(new Vector3(x, y, z))); }

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            AddForce(force);
            torque += Vector3.Cross(position - transform.TransformPoint(centerOfMass), force);
        }

        /// <summary>A push away from the explosion (its centre lowered by upwardsModifier), falling off
        /// linearly to nothing at the radius.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 d = ClosestPointOnBounds(explosionPosition) - explosionPosition;
            float distance = d.magnitude;
            if (explosionRadius > 0 && distance > explosionRadius) return;
            Vector3 dir = (transform.position - (explosionPosition - new Vector3(0, upwardsModifier, 0))).normalized;
            AddForce(dir * explosionForce * (explosionRadius > 0 ? 1 - distance / explosionRadius : 1));
        }

        public void MovePosition(Vector3 position) { transform.position = position; }

        /// <summary>The point of the body's box nearest to the given one.</summary>
        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            Physics.Bounds(GetComponent<Collider>(), transform, out Vector3 min, out Vector3 max);
            return new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
        }

        /// <summary>Gravity, the forces of the step as acceleration, drag, then the move and the turn.</summary>
        internal void Integrate(float dt)
        {
            if (isKinematic)
            {
                force = torque = Vector3.zero;
                return;
            }
            if (useGravity) velocity += Physics.gravity * dt;
            velocity += force / mass * dt;
            velocity *= Math.Max(0, 1 - drag * dt);
            transform.position += velocity * dt;
            if (!freezeRotation)
            {
                Vector3 i = inertiaTensor;
                angularVelocity += new Vector3(torque.x / Math.Max(i.x, 1E-6f), torque.y / Math.Max(i.y, 1E-6f), torque.z / Math.Max(i.z, 1E-6f)) * dt;
                float angle = angularVelocity.magnitude * dt * 180 / Mathf.PI;
                if (angle > 0) transform.rotation = Quaternion.AngleAxis(angle, angularVelocity) * transform.rotation;
            }
            force = torque = Vector3.zero;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;

        /// <summary>The rigidbody on this object or the nearest parent.</summary>
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() is Rigidbody r) return r;
                return null;
            }
        }
    }

    public class CharacterController : Collider
    {
        /// <summary>Moves by motion; a move down stops on the top of another object's collider below.</summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Physics.Bounds(this, transform, out Vector3 min, out Vector3 max);
            Vector3 p = transform.position + motion;
            float half = (max.y - min.y) / 2, floor = float.NegativeInfinity;
            if (motion.y <= 0)
                foreach (Collider c in Physics.Colliders())
                {
                    if (c.gameObject == gameObject || c.isTrigger || c is WheelCollider) continue;
                    Physics.Bounds(c, c.transform, out Vector3 cmin, out Vector3 cmax);
                    bool under = p.x + (max.x - min.x) / 2 > cmin.x && p.x - (max.x - min.x) / 2 < cmax.x
                        && p.z + (max.z - min.z) / 2 > cmin.z && p.z - (max.z - min.z) / 2 < cmax.z;
                    if (under && min.y >= cmax.y - 1E-3f && p.y - half < cmax.y + 1E-4f) floor = Math.Max(floor, cmax.y);
                }
            if (floor > float.NegativeInfinity) p.y = floor + half;
            transform.position = p;
            return floor > float.NegativeInfinity ? CollisionFlags.CollidedBelow : CollisionFlags.None;
        }
    }

    public struct WheelFrictionCurve
    {
        public float stiffness;
    }

    public struct JointSpring
    {
        public float spring;
        public float damper;
    }

    public struct WheelHit
    {
        public Vector3 point;
    }

    /// <summary>Keeps its values; it drives nothing. Its rpm follows its body's speed.</summary>
    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
        public JointSpring suspensionSpring = new JointSpring { spring = 5500, damper = 50 };

        /// <summary>Turns a minute of a wheel of this radius rolling at the body's speed along the wheel.</summary>
        public float rpm
        {
            get
            {
                Rigidbody body = attachedRigidbody;
                if (body == null) return 0;
                return Vector3.Dot(body.velocity, transform.forward) / (2 * Mathf.PI * radius) * 60;
            }
        }

        /// <summary>Casts down from the wheel over radius + suspensionDistance for the ground.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            if (!Physics.Cast(transform.position, -transform.up, radius + suspensionDistance, gameObject, out RaycastHit r)) return false;
            hit.point = r.point;
            return true;
        }
    }

    public class HingeJoint : Component
    {
        public Rigidbody connectedBody;
        public Vector3 anchor;
        public bool useSpring;
        public JointSpring spring;
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public class Collision
    {
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public static int solverIterationCount = 6;

        private static readonly Dictionary<(Collider, Collider), bool> touching = new Dictionary<(Collider, Collider), bool>();

        internal static IEnumerable<Collider> Colliders()
        {
            foreach (GameObject g in Engine.scene)
                foreach (Component c in g.components)
                    if (c is Collider col) yield return col;
        }

        /// <summary>The box's size: the object's scale, twice as tall for a CharacterController.</summary>
        internal static Vector3 Size(Collider c, Transform t)
        {
            Vector3 s = t.lossyScale;
            s = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            return c is CharacterController ? Vector3.Scale(s, new Vector3(1, 2, 1)) : s;
        }

        internal static void Bounds(Collider c, Transform t, out Vector3 min, out Vector3 max)
        {
            Vector3 half = Size(c, t) / 2;
            min = t.position - half;
            max = t.position + half;
        }

        /// <summary>The colliders whose boxes reach into the sphere, in scene order.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            var found = new List<Collider>();
            foreach (Collider c in Colliders())
            {
                Bounds(c, c.transform, out Vector3 min, out Vector3 max);
                var p = new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
                if ((p - position).sqrMagnitude <= radius * radius) found.Add(c);
            }
            return found.ToArray();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
        {
            return Cast(origin, direction, distance, null, out RaycastHit hit);
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit)
        {
            return Cast(start, end - start, (end - start).magnitude, null, out hit);
        }

        /// <summary>The nearest box the ray enters within distance, leaving out the colliders that hold the
        /// start and those of the object skipped.</summary>
        internal static bool Cast(Vector3 origin, Vector3 direction, float distance, GameObject skip, out RaycastHit hit)
        {
            hit = new RaycastHit();
            Vector3 d = direction.normalized;
            float best = float.PositiveInfinity;
            foreach (Collider c in Colliders())
            {
                if (c.gameObject == skip || c is WheelCollider) continue;
                Bounds(c, c.transform, out Vector3 min, out Vector3 max);
                float enter = 0, exit = distance;
                bool inside = true, miss = false;
                for (int a = 0; a < 3 && !miss; a++)
                {
                    float o = a == 0 ? origin.x : a == 1 ? origin.y : origin.z;
                    float v = a == 0 ? d.x : a == 1 ? d.y : d.z;
                    float lo = a == 0 ? min.x : a == 1 ? min.y : min.z, hi = a == 0 ? max.x : a == 1 ? max.y : max.z;
                    if (o < lo || o > hi) inside = false;
                    if (Math.Abs(v) < 1E-9f)
                    {
                        miss = o < lo || o > hi;
                        continue;
                    }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                    miss = enter > exit;
                }
                if (miss || inside || enter >= best) continue;
                best = enter;
                hit = new RaycastHit { point = origin + d * enter, collider = c };
            }
            return hit.collider != null;
        }

        /// <summary>After FixedUpdate: every body moves, then the contact pass.</summary>
        internal static void Simulate(float dt)
        {
            foreach (GameObject g in Engine.scene.ToList())
                if (!g.destroyed && g.rigidbody is Rigidbody r) r.Integrate(dt);
            Contacts();
        }

        /// <summary>Pairs whose boxes overlap (at least one with a rigidbody; no body that stops detecting
        /// collisions) get OnCollisionEnter / OnTriggerEnter when they begin to and the Exit messages when they
        /// stop, on both sides. Boxes are swept along x, so only near pairs are compared.</summary>
        private static void Contacts()
        {
            var boxes = new List<(Collider c, Vector3 min, Vector3 max, Rigidbody body)>();
            foreach (Collider c in Colliders())
            {
                if (c is WheelCollider) continue;
                Rigidbody body = c.attachedRigidbody;
                if (body != null && !body.detectCollisions) continue;
                Bounds(c, c.transform, out Vector3 min, out Vector3 max);
                boxes.Add((c, min, max, body));
            }
            boxes.Sort((a, b) => a.min.x.CompareTo(b.min.x));
            var now = new HashSet<(Collider, Collider)>();
            var begun = new List<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count && boxes[j].min.x <= boxes[i].max.x; j++)
                {
                    var a = boxes[i];
                    var b = boxes[j];
                    if (a.body == null && b.body == null || a.body == b.body || a.c.gameObject == b.c.gameObject) continue;
                    if (a.max.y < b.min.y || b.max.y < a.min.y || a.max.z < b.min.z || b.max.z < a.min.z) continue;
                    var key = a.c.id < b.c.id ? (a.c, b.c) : (b.c, a.c);
                    now.Add(key);
                    if (!touching.ContainsKey(key)) begun.Add(key);
                }
            foreach (var key in touching.Keys.Where(k => !now.Contains(k)).ToList())
            {
                bool trigger = touching[key];
                touching.Remove(key);
                if (!key.Item1.destroyed && !key.Item2.destroyed) Tell(key.Item1, key.Item2, trigger, "Exit");
            }
            foreach (var key in begun)
            {
                bool trigger = key.Item1.isTrigger || key.Item2.isTrigger;
                touching[key] = trigger;
                Tell(key.Item1, key.Item2, trigger, "Enter");
            }
        }

        private static void Tell(Collider a, Collider b, bool trigger, string phase)
        {
            if (trigger)
            {
                Engine.SendTo(a.gameObject, "OnTrigger" + phase, b);
                if (!b.destroyed) Engine.SendTo(b.gameObject, "OnTrigger" + phase, a);
                return;
            }
            Engine.SendTo(a.gameObject, "OnCollision" + phase, Contact(a, b));
            if (!b.destroyed) Engine.SendTo(b.gameObject, "OnCollision" + phase, Contact(b, a));
        }

        /// <summary>The collision as the self side sees it: the other's parts, the velocity of self less the
        /// other's, and one contact in the middle of the overlap with its normal from the other towards self,
        /// along the axis of least overlap.</summary>
        private static Collision Contact(Collider self, Collider other)
        {
            Bounds(self, self.transform, out Vector3 amin, out Vector3 amax);
            Bounds(other, other.transform, out Vector3 bmin, out Vector3 bmax);
            var lo = new Vector3(Math.Max(amin.x, bmin.x), Math.Max(amin.y, bmin.y), Math.Max(amin.z, bmin.z));
            var hi = new Vector3(Math.Min(amax.x, bmax.x), Math.Min(amax.y, bmax.y), Math.Min(amax.z, bmax.z));
            Vector3 overlap = hi - lo, apart = (amin + amax) / 2 - (bmin + bmax) / 2;
            Vector3 normal = overlap.x <= overlap.y && overlap.x <= overlap.z ? new Vector3(Math.Sign(apart.x), 0, 0)
                : overlap.y <= overlap.z ? new Vector3(0, Math.Sign(apart.y), 0) : new Vector3(0, 0, Math.Sign(apart.z));
            Rigidbody sb = self.attachedRigidbody, ob = other.attachedRigidbody;
            return new Collision
            {
                relativeVelocity = (sb == null ? Vector3.zero : sb.velocity) - (ob == null ? Vector3.zero : ob.velocity),
                contacts = new[] { new ContactPoint { point = (lo + hi) / 2, normal = normal } }
            };
        }

        internal static void Reset()
        {
            gravity = new Vector3(0, -9.81f, 0);
            solverIterationCount = 6;
            touching.Clear();
        }
    }
}
