// A stand-in for the Unity engine: the value types and maths that the scripts in src/ use.
namespace UnityEngine {
    public struct Vector2 {
        public float x, y;
        public Vector2 (float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3 {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3(0, 0, 0);
        public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect {
        public float x, y, width, height;
        public Rect (float x, float y, float width, float height) {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public static class Mathf {
        public static float Max (float a, float b) { return a > b ? a : b; }
    }
}
