/*
 * Keeps menu music in step with the "Music" preference, read as 1 (on) when unset. Awake plays or
 * stops the attached AudioSource and shows or hides SoundOnImage to match. musicOnoff flips the
 * stored value and updates both, while OnActionUp flips it and changes playback only.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuMusic : UnityEngine.MonoBehaviour {
    public AudioClip click;
    public GameObject SoundOnImage;

    // Use this for initialization
    public virtual void Awake (){
        if(PlayerPrefs.GetInt("Music",1) == 1) {
            GetComponent<AudioSource>().Play();
            SoundOnImage.SetActive(true);
        } else {
            GetComponent<AudioSource>().Stop();
            SoundOnImage.SetActive(false);
            
            
        }
    }
    
    // Update is called once per frame
    public virtual void Update (){
    
    }

    public virtual void musicOnoff (){
        // The stored value, not the AudioSource state, decides the branch, so the toggle always
        // flips the saved setting.
        if(PlayerPrefs.GetInt("Music",1) == 1) {
            PlayerPrefs.SetInt("Music",0);
            GetComponent<AudioSource>().Stop();       
            SoundOnImage.SetActive(false);
            

        } else {
            PlayerPrefs.SetInt("Music",1);
            GetComponent<AudioSource>().Play();
            SoundOnImage.SetActive(true);
            
        }
    }

    /// <summary>
    /// SoundOnImage is left as it was here, unlike in musicOnoff.
    /// </summary>
    public virtual void OnActionUp (){
        if(PlayerPrefs.GetInt("Music",1) == 1 ){
            PlayerPrefs.SetInt("Music",0);
            GetComponent<AudioSource>().Stop();
        } else {
            PlayerPrefs.SetInt("Music",1);
            GetComponent<AudioSource>().Play();
            
        }
    }

    public virtual void Main (){
    }
}
