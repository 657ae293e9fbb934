// Stand-in for Unity's physics: sphere colliders, ray casts and trigger messages (sent by
// EngineLoop). Unity cannot run here; a sphere is enough for the game's checks.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// Finds the nearest collider that the ray enters within maxDistance. As in Unity, a
        /// collider that holds the ray's origin is not hit.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            float nearest = maxDistance;
            foreach (GameObject go in EngineLoop.GameObjects)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    Vector3 toCenter = c.transform.position - origin;
                    float r2 = c.radius * c.radius;
                    if (toCenter.sqrMagnitude <= r2)
                    {
                        continue;
                    }
                    float along = toCenter.x * dir.x + toCenter.y * dir.y + toCenter.z * dir.z;
                    float miss2 = toCenter.sqrMagnitude - along * along;
                    if (along < 0 || miss2 > r2)
                    {
                        continue;
                    }
                    float enter = along - (float)Math.Sqrt(r2 - miss2);
                    if (enter <= nearest)
                    {
                        nearest = enter;
                        hitInfo.collider = c;
                    }
                }
            }
            return hitInfo.collider != null;
        }
    }
}
