// A stand-in for the Unity engine: time, touch input and saved preferences, driven by the host.
using System.Collections.Generic;

namespace UnityEngine {
    public static class Time {
        public static float time, deltaTime, realtimeSinceStartup;
        public static float timeScale = 1;

        // The host ends a frame that took this many real seconds.
        public static void Advance (float seconds) {
            deltaTime = seconds * timeScale;
            time += deltaTime;
            realtimeSinceStartup += seconds;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input {
        // The host sets the touches of the frame.
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
    }

    public static class Application {
        public static int loadedLevel;

        // Unloads the scene's objects; building the next scene is the host's part.
        public static void LoadLevel (int index) {
            loadedLevel = index;
            foreach (GameObject o in GameObject.scene) o.destroyed = true;
            GameObject.scene.Clear();
        }
    }

    public static class PlayerPrefs {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt (string key, int defaultValue) {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt (string key, int value) { ints[key] = value; }

        public static void DeleteAll () { ints.Clear(); }
    }
}
