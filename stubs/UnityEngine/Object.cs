// A stand-in for the Unity engine: its objects, components and scene, only as far as the scripts
// in src/ use them. The host builds the scene and calls the scripts' Awake, Start and Update.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public enum HideFlags { None, HideAndDontSave }

    public class Object {
        public string name;
        public HideFlags hideFlags;
        internal bool destroyed;

        internal virtual bool alive { get { return !destroyed; } }

        // As in the engine, a destroyed object tests false though the reference is not null.
        public static implicit operator bool (Object o) { return o != null && o.alive; }

        public static void DestroyImmediate (Object o) {
            o.destroyed = true;
            GameObject.scene.Remove(o as GameObject);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    public class GameObject : Object {
        // The live objects of the loaded scene.
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();

        public bool active { get; set; } = true;
        public Transform transform { get; }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        public GameObject (string name, params Type[] components) {
            this.name = name;
            transform = AddComponent<Transform>();
            foreach (Type t in components) Add((Component)Activator.CreateInstance(t));
            scene.Add(this);
        }

        public void SetActive (bool value) { active = value; }

        public T AddComponent<T> () where T : Component, new() { return (T)Add(new T()); }

        Component Add (Component c) {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T> () where T : Component {
            return (T)components.Find(c => c is T);
        }

        public static GameObject Find (string name) {
            return scene.Find(o => o.name == name && o.active);
        }

        // Calls the named one-argument method on every component of this object that has it.
        public void SendMessage (string method, object value) {
            foreach (Component c in components.ToArray())
                c.GetType().GetMethod(method, new[] { value.GetType() })?.Invoke(c, new[] { value });
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        internal override bool alive { get { return base.alive && gameObject.alive; } }

        public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public void Rotate (float x, float y, float z) {
            eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
        }
    }
}
