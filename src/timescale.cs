/*
 * Once Time.timeScale falls below 1, stops the attached AudioSource and plays the sound clip
 * through it a single time.
 */
using UnityEngine;


public class timescale : MonoBehaviour {

	public AudioClip sound;
 public bool megy = false;
	public AudioSource sound1;
 
 void Start () {
 sound1 = GetComponent<AudioSource>();
 } 
 
     void Update()
     {
     
	
                if (Time.timeScale < 1 && (megy == false)) 
                
                 { 
                 sound1.Stop();
                 GetComponent<AudioSource>().PlayOneShot (sound);
                megy = true;
                 
                 }

                 
            
     }
 
}
