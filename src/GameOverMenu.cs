/*
 * Turns touches on a GUI texture into a game-over button press: a touch that begins over the
 * texture swaps in the pressed image and runs OnActionUp, and an ended touch restores the normal
 * image. OnActionUp plays a click if the "Sound" preference is on, resets time scale and loads a
 * scene chosen by BtnType.
 */
using UnityEngine;

[System.Serializable]
public enum gameOverBtn{
    replay,
    mainMenu,
  }

[System.Serializable]
public class GameOverMenu : UnityEngine.MonoBehaviour {
    public gameOverBtn BtnType =  gameOverBtn.replay;
    public GUITexture replay;
    public Texture2D[] replay_tex;   

    public AudioClip click;

    public GameObject c;
    public GameObject Pousebutton;

    // Use this for initialization
    public virtual void Start (){
    
    }
    


    // Update is called once per frame
    public virtual void Update (){
        if (Input.touchCount > 0)  foreach(Touch touch  in  Input.touches)  {
            if (touch.phase == TouchPhase.Began && replay.HitTest(touch.position)) {
                // replay_tex needs at least two entries: index 1 is the pressed image and index 0
                // the normal one.
                replay.texture = replay_tex[1];
                OnActionUp();
            }
            // Any ended touch restores the image, even one that never touched the button.
            if (touch.phase == TouchPhase.Ended)
            replay.texture = replay_tex[0];
        }
    }

    public virtual void OnActionUp (){
        if (PlayerPrefs.GetInt("Sound",1) == 1)
        GetComponent<AudioSource>().PlayOneShot(click);

        switch(BtnType) {
            case gameOverBtn.replay:{
                // Time.timeScale is global and survives LoadLevel, so it is set back to 1 first;
                // otherwise a changed scale would carry into the new scene.
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel);
                break;        
            }
            case gameOverBtn.mainMenu:{
                Time.timeScale = 1;
                Application.LoadLevel(0);
                break;        
            }
        }
    }

    public virtual void Main (){
    }
}
