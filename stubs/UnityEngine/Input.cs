/*
 * Stand-in for the Unity engine's input, camera and physics API (UnityEngine). The host sets each
 * frame's input; the camera looks straight down on the map, so a screen point is the same point
 * of the map, and a ray hits the box collider under it.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        /// <summary>The host's part: the key and the mouse button pressed in this frame, if any.</summary>
        public static KeyCode? keyDown;
        public static int? mouseButtonDown;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return mouseButtonDown == button;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class Camera
    {
        public static Camera main = new Camera();
        public Vector3 position = new Vector3(0, 0, -10);

        public Ray ScreenPointToRay(Vector3 point)
        {
            return new Ray { origin = new Vector3(point.x, point.y, position.z), direction = new Vector3(0, 0, 1) };
        }
    }

    public class BoxCollider
    {
        public Transform transform;
        public Vector3 size;
    }

    public static class Physics
    {
        /// <summary>The host's part: the colliders that rays can hit.</summary>
        public static readonly List<BoxCollider> colliders = new List<BoxCollider>();

        /// <summary>
        /// Casts a ray along z and reports the nearest collider whose box it crosses within maxDistance.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (BoxCollider collider in colliders)
            {
                Vector3 centre = collider.transform.position;
                float distance = (centre.z - ray.origin.z) / ray.direction.z;
                if (distance >= 0 && distance <= nearest
                    && System.Math.Abs(ray.origin.x - centre.x) <= collider.size.x / 2
                    && System.Math.Abs(ray.origin.y - centre.y) <= collider.size.y / 2)
                {
                    nearest = distance;
                    hitInfo.transform = collider.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
