// Stand-in for Unity's UnityEngine physics (Rigidbody, Collider, Collision, Physics, CharacterController,
// WheelCollider, HingeJoint): the parts keep the values set on them. See README.
using System;

namespace UnityEngine
{
    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedBelow = 4 }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float drag;
        public bool useGravity = true;
        public bool isKinematic;
        public bool freezeRotation;
        public bool detectCollisions = true;
        public Vector3 centerOfMass;

        public Vector3 inertiaTensor { get { return Vector3.one; } }
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        public void AddForce(Vector3 force) { }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(float x, float y, float z) { }
        public void AddForceAtPosition(Vector3 force, Vector3 position) { }
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) { }
        public void MovePosition(Vector3 position) { transform.position = position; }
        public Vector3 ClosestPointOnBounds(Vector3 position) { return transform.position; }
    }

    public class Collider : Component
    {
        public bool isTrigger;

        public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
    }

    public class CharacterController : Collider
    {
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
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

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
        public JointSpring suspensionSpring;

        public float rpm { get { return 0; } }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            return false;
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
        public GameObject gameObject;
        public Collider collider;
        public Rigidbody rigidbody;
        public Transform transform;
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public static int solverIterationCount = 6;

        public static Collider[] OverlapSphere(Vector3 position, float radius) { return new Collider[0]; }

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { return false; }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit)
        {
            hit = new RaycastHit();
            return false;
        }

        internal static void Simulate(float dt) { }

        internal static void Reset()
        {
            gravity = new Vector3(0, -9.81f, 0);
            solverIterationCount = 6;
        }
    }
}
