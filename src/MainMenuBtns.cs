/*
 * Main-menu button whose playGame activates the Loading object and then loads scene 1 by build
 * index.
 */
using UnityEngine;



[System.Serializable]
public enum MainMenuBtn {
    play,
    rate,
}

[System.Serializable]
public class MainMenuBtns : UnityEngine.MonoBehaviour {
    public MainMenuBtn BtnType =  MainMenuBtn.play;
    public GUITexture replay;
    public Texture2D[] replay_tex;   

    public AudioClip click;

    public GameObject Loading;

    // Use this for initialization
    public virtual void Start (){
    
    }
    
    public virtual void playGame (){
        // Loading is activated before the load call so it is visible while scene 1 loads.
        Loading.active = true;
        Application.LoadLevel(1);
    }

    // Update is called once per frame
    public virtual void Update (){
    
    }

    public virtual void Main (){
    }
}
