/*
 * Plays this object's sound and animation once the tusketrigger on obj1 reports a Player. While a
 * Player is inside this object's own trigger, it removes the player's OVRPlayerController and
 * reloads the scene after a delay.
 */
using UnityEngine;
using System.Collections;

public class tuskeanim : MonoBehaviour {

     public bool isTriggered;
     public Animation anim;
     public bool megy = false;
     public GameObject obj;
    public GameObject obj1;
       public AudioSource sound;
       public bool trigger = false;
       
       void OnTriggerEnter(Collider other) 
	{
		    if (other.tag == "Player")
		    {
		         trigger = true;
		    }
	}

void OnTriggerExit(Collider other) 
	{
		 if (other.tag == "Player")
		    {
		         trigger = false;
		    }
	}
 
 void Start () {
 
  sound = GetComponent<AudioSource>();
  anim = GetComponent<Animation>();
 }
 
 void  Update () 
 {
 isTriggered = obj1.GetComponent<tusketrigger>().trig;
 if ((megy == false) && isTriggered)
  
  {
   sound.Play();
   anim.Play();
   megy = true;
  }
   
  
  
            
            if (trigger)
             {
              Time.timeScale = 0.99f;
               Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
              
               StartCoroutine(idozito());
                
                 
             }
                
 }
 
    
    IEnumerator idozito() 
  {
    // At a timeScale of 0.99 this wait lasts about 2.02 real seconds; timeScale is global and
    // outlasts the load, so it is set back to 1 afterwards.
    yield return new WaitForSeconds(2);
    
    UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
    
    Time.timeScale = 1f;

	}
}
