/*
 * Opens the pause menu from a touch. A touch beginning over pausebutton shows pausebutton_tex[1]
 * and calls onActionUp, which plays a click if "Sound" is on, activates pauseMenu and sends
 * "doPaoused" with true to the object named MAIN. An ended touch restores pausebutton_tex[0].
 */
using UnityEngine;

[System.Serializable]
public class PauseButton : UnityEngine.MonoBehaviour {
    public GUITexture pausebutton;
    public Texture2D[] pausebutton_tex;

    public GameObject pauseMenu;

    public AudioClip click;

    // Update is called once per frame

    public virtual void Update (){
        if (Input.touchCount > 0)  foreach(Touch touch  in  Input.touches)  {
            if (touch.phase == TouchPhase.Began)
            if (pausebutton.HitTest(touch.position)) {            
                pausebutton.texture = pausebutton_tex[1];
                onActionUp();
            }
            if(touch.phase == TouchPhase.Ended)
            pausebutton.texture = pausebutton_tex[0];
        }
    
    }

    public virtual void onActionUp (){
        if (PlayerPrefs.GetInt("Sound",1) == 1)
        GetComponent<AudioSource>().PlayOneShot(click);
        this.pauseMenu.active = true;
        // If no active object is named MAIN, Find returns null and this call throws.
        GameObject.Find("MAIN").SendMessage("doPaoused",true);
    }

    public virtual void Main (){
    }
}
