using UnityEngine;

[System.Serializable]
public class GameMain : UnityEngine.MonoBehaviour {

    /// <summary>
    /// Sent to the "MAIN" object by the pause button (true) and the pause menu's resume (false).
    /// </summary>
    public virtual void doPaoused (bool paused){
        Time.timeScale = paused ? 0 : 1;
    }
}
