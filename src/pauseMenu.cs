/*
 * Drives one pause-menu button chosen by BtnType. A touch beginning over replay shows
 * replay_tex[1] and runs OnActionUp, and an ended touch restores replay_tex[0]. OnActionUp plays a
 * click if the "Sound" preference is on, then resumes, restarts the current scene or loads scene
 * 0.
 */
using UnityEngine;

[System.Serializable]
public enum pouseBtn{
    resume,
    replay,
    mainMenu,
}

[System.Serializable]
public class pauseMenu : UnityEngine.MonoBehaviour {
    public pouseBtn BtnType =  pouseBtn.resume;
    public GUITexture replay;
    public Texture2D[] replay_tex;   

    public AudioClip click;

    public GameObject e;
    public GameObject Pousebutton;

    // Use this for initialization
    public virtual void Start (){
    
    }
    


    // Update is called once per frame
    public virtual void Update (){
        if (Input.touchCount > 0)  foreach(Touch touch  in  Input.touches)  {
            if (touch.phase == TouchPhase.Began && replay.HitTest(touch.position)) {
                replay.texture = replay_tex[1];
                OnActionUp();
            }
            if (touch.phase == TouchPhase.Ended)
            replay.texture = replay_tex[0];
        }
    }

    public virtual void OnActionUp (){
        if (PlayerPrefs.GetInt("Sound",1) == 1)
        GetComponent<AudioSource>().PlayOneShot(click);

        switch(BtnType) {
            // Resume sends doPaoused with false to MAIN, the counterpart of the true sent by
            // PauseButton.onActionUp. It does not set Time.timeScale itself.
            case pouseBtn.resume:{
            e.active = false;
            Pousebutton.active = true;
            GameObject.Find("MAIN").SendMessage("doPaoused",false);
                break;        
            }
            case pouseBtn.replay:{
                // Time scale is reset before loading because it persists across scene loads.
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel);
                break;        
            }
            case pouseBtn.mainMenu:{
                Time.timeScale = 1;
                Application.LoadLevel(0);
                break;        
            }
        }
    }

    public virtual void Main (){
    }
}
