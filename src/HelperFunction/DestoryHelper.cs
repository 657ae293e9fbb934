using UnityEngine;

namespace HelperFunction
{
    public static class DestoryHelper
    {
        /// <summary>
        /// Destroys go after delay seconds. toPool marks an object that a pool could take back;
        /// the game keeps no pool, so it is destroyed either way.
        /// </summary>
        public static void Destory(GameObject go, float delay, bool toPool)
        {
            if (go != null)
            {
                Object.Destroy(go, delay);
            }
        }
    }
}
