using UnityEngine;
using Xunit;

// The game keeps its state in singletons, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Plays the engine's part for the tests: frames, and a clean scene.</summary>
    public static class Scene
    {
        /// <summary>Runs n frames of dt seconds.</summary>
        public static void Frames(int n, float dt = 0.1f)
        {
            for (int i = 0; i < n; i++)
            {
                EngineLoop.Step(dt);
            }
        }

        /// <summary>Destroys every object left by an earlier test.</summary>
        public static void Clear()
        {
            foreach (GameObject go in new System.Collections.Generic.List<GameObject>(EngineLoop.GameObjects))
            {
                Object.Destroy(go);
            }
            EngineLoop.Step(0);
        }
    }
}
