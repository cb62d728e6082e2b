/*
 * Applies and toggles the "Sound" preference, read as 1 (on) when unset. When it is off, Awake
 * stops the attached AudioSource, hides SoundOnImage and deactivates the five car audio objects
 * and carMusicSound through audioOff. When it is on, Awake returns and leaves the scene as
 * authored. SoundONoff flips the preference and updates the image and objects together; OnActionUp
 * flips only the stored value.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuSound : UnityEngine.MonoBehaviour {
    public AudioClip click;
    public GameObject SoundOnImage;   
    public GameObject carAudio1;
    public GameObject carAudio2;
    public GameObject carAudio3;
    public GameObject carAudio4;
    public GameObject carAudio5;
    public GameObject carMusicSound; 
    // Use this for initialization
    public virtual void Awake (){   
        if(PlayerPrefs.GetInt("Sound",1) == 1) {
            return;
        } else {
            GetComponent<AudioSource>().Stop();
            SoundOnImage.SetActive(false);
            audioOff();
            
        }
        
    }
    /// <summary>
    /// Turning sound back on does not restart the local AudioSource; only the image and the six
    /// objects are reactivated.
    /// </summary>
    public virtual void SoundONoff (){   if(PlayerPrefs.GetInt("Sound",1) == 1) {
            PlayerPrefs.SetInt("Sound",0);
            GetComponent<AudioSource>().Stop();
            SoundOnImage.SetActive(false);
            audioOff();
            
        } else {
            PlayerPrefs.SetInt("Sound",1);
            SoundOnImage.SetActive(true);
            audioOn();
            
        }}
    
    // Update is called once per frame
    public virtual void Update (){
    
    }
    /// <summary>
    /// All six references must be assigned, since SetActive on an unassigned field throws and stops
    /// the remaining calls.
    /// </summary>
    public virtual void audioOn (){
        carAudio1.SetActive(true);
        carAudio2.SetActive(true);
        carAudio3.SetActive(true);
        carAudio4.SetActive(true);
        carAudio5.SetActive(true);
        carMusicSound.SetActive(true);
        
        
    }
    public virtual void audioOff (){
        carAudio1.SetActive(false);
        carAudio2.SetActive(false);
        carAudio3.SetActive(false);
        carAudio4.SetActive(false);
        carAudio5.SetActive(false);
        carMusicSound.SetActive(false);
       
    }
    /// <summary>
    /// Objects follow this new value only when Awake next runs or SoundONoff is called.
    /// </summary>
    public virtual void OnActionUp (){
        if(PlayerPrefs.GetInt("Sound",1) == 1 ){
            PlayerPrefs.SetInt("Sound",0);
        } else {
            PlayerPrefs.SetInt("Sound",1);
        }
    }

    public virtual void Main (){
    }
}
