// Stand-in for the Unity engine's physics and camera: no simulation, only what the scripts ask
// (bodies' velocities, box colliders for ray tests, a character controller, a one-pixel-per-unit
// camera). Not Unity's code.
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool isKinematic;

        /// <summary>A force in the body's own axes, applied to a body of mass 1 over one 0.02 s physics step.</summary>
        public void AddRelativeForce(Vector3 force) => velocity = velocity + transform.TransformDirection(force) * 0.02f;
    }

    /// <summary>A box of the given size round the object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
        public Bounds bounds => new Bounds(transform.position, size);
    }

    public class CharacterController : Collider
    {
        public Vector3 velocity { get; private set; }

        /// <summary>Moves the transform at the given speed for this frame and keeps it as the velocity.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            velocity = speed;
            transform.position = transform.position + speed * Time.deltaTime;
            return true;
        }
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

        public bool IntersectRay(Ray ray, out float distance)
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2 };
            float[] hi = { center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2 };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0; return false; }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            distance = System.Math.Max(near, 0);
            return near <= far && far >= 0;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        /// <summary>The nearest collider in the scene that the ray crosses.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            foreach (var c in EngineHost.objects.ToArray().SelectMany(o => o.components.OfType<Collider>()))
                if (c.bounds.IntersectRay(ray, out var d) && (hit.collider == null || d < hit.distance))
                    hit = new RaycastHit { collider = c, distance = d };
            return hit.collider != null;
        }
    }

    /// <summary>One world unit per screen pixel, the screen's centre on the camera's axis.</summary>
    public class Camera : Component
    {
        public float nearClipPlane = 0.3f;
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            transform.position + transform.TransformDirection(new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, p.z));

        public Ray ScreenPointToRay(Vector3 p) =>
            new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.TransformDirection(Vector3.forward));
    }

    /// <summary>Made by the host and sent with SendMessage("OnCollisionEnter", ...).</summary>
    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }

    /// <summary>Made by the host and sent with SendMessage("OnControllerColliderHit", ...).</summary>
    public class ControllerColliderHit
    {
        public Collider collider { get; }
        public Vector3 moveDirection { get; }
        public ControllerColliderHit(Collider collider, Vector3 moveDirection) { this.collider = collider; this.moveDirection = moveDirection; }
    }
}
