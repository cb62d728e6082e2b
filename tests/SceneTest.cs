using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the engine starts the game: in the main menu's level 0, nothing saved,
/// time at zero, no touches.
/// </summary>
public abstract class SceneTest {
    protected SceneTest () {
        Application.LoadLevel(0);
        PlayerPrefs.DeleteAll();
        Time.time = Time.realtimeSinceStartup = 0;
        Time.timeScale = 1;
        Input.touches = new Touch[0];
    }

    protected static T Add<T> (string name) where T : Component, new() {
        return new GameObject(name).AddComponent<T>();
    }

    // A GUI button covering the square of side 50 at x, with its idle and pressed textures.
    protected static GUITexture Button (string name, float x, out Texture2D[] textures) {
        textures = new[] { new Texture2D(), new Texture2D() };
        var button = Add<GUITexture>(name);
        button.pixelInset = new Rect(x, 0, 50, 50);
        return button;
    }

    // One touch in this frame.
    protected static void Touch (TouchPhase phase, float x) {
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x + 10, 10) } };
    }
}
