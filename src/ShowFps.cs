/*
 * Measures frame rate in real time, so Time.timeScale does not affect it, and shows it on a hidden
 * GUIText object that it creates itself. ExecuteInEditMode makes it run in the editor as well.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class ShowFps : UnityEngine.MonoBehaviour {
    GUIText gui;

    private float updateInterval = 1f;
    private double lastInterval;
    private int frames = 0;

    public virtual void Start () {
    lastInterval = Time.realtimeSinceStartup;
    frames = 0;
}


    public virtual void OnDisable () {
    if(gui){
        DestroyImmediate (gui.gameObject);
    }
}


    public virtual void Update () {
    ++frames;

    float timeNow = Time.realtimeSinceStartup;
    // Frames are counted every Update but reported only after more than updateInterval seconds.
    // For example, 45 frames over 1.02 s gives 44.12 FPS and 22.7 ms.
    if (timeNow > lastInterval + updateInterval) {
        if (!gui) {
            GameObject go = new GameObject ("FPS Display", new System.Type[]{typeof(GUIText)});
            // HideAndDontSave keeps the object out of the hierarchy and saved scenes, so OnDisable
            // destroys it explicitly.
            go.hideFlags = HideFlags.HideAndDontSave;
            go.transform.position = Vector3.zero;
            gui = go.guiText;
            gui.pixelOffset = new Vector2 (5, 55);

        }
        float fps = (float)(frames / (timeNow - lastInterval));
        // Mathf.Max prevents division by zero when fps is 0.
        float ms = 1000.0f / Mathf.Max (fps, 0.00001f);

        gui.text = ms.ToString("f1")+"ms " + fps.ToString("f2") +"FPS";
        frames = 0;
        lastInterval = timeNow;
    }
}

    public virtual void Main () {
    }
}
