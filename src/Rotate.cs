using UnityEngine;

[System.Serializable]
public class Rotate : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Reset to zero on Start and never read by the rotation.
    /// </summary>
    public int angle;

    // Use this for initialization
    public virtual void Start (){
    angle = 0;

    }

    // Update is called once per frame
    public virtual void Update (){
            // Spins about the y axis at 10 degrees per second of scaled time, so it stops while
            // timeScale is zero.
            transform.Rotate(0,Time.deltaTime*10,0);    
    }

    public virtual void Main (){
    }
}
