using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the engine starts the game: nothing saved, time at zero, no touches.
/// </summary>
public abstract class SceneTest {
    protected SceneTest () {
        PlayerPrefs.DeleteAll();
        Time.time = Time.realtimeSinceStartup = 0;
        Time.timeScale = 1;
        Input.touches = new Touch[0];
    }

    protected static T Add<T> (string name) where T : Component, new() {
        return new GameObject(name).AddComponent<T>();
    }
}
