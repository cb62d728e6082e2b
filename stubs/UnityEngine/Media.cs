// A stand-in for the Unity engine: textures, GUI elements and audio. Nothing is drawn or heard;
// the state that a screen or speaker would show is kept for the host to read.
using System.Collections.Generic;

namespace UnityEngine {
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUITexture : Behaviour {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest (Vector2 p) {
            Rect r = pixelInset;
            return p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
        }
    }

    public class GUIText : Behaviour {
        public string text;
        public Vector2 pixelOffset;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour {
        public bool isPlaying { get; private set; }
        // The clips PlayOneShot has played, oldest first.
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public void Play () { isPlaying = true; }
        public void Stop () { isPlaying = false; }
        public void PlayOneShot (AudioClip clip) { oneShots.Add(clip); }
    }
}
