/*
 * Plays this object's animation a single time, on the first frame an object tagged Player is
 * inside its trigger; megy stays true, so exiting and re-entering does not replay it.
 */
using UnityEngine;

public class zoldszar : MonoBehaviour {

     public bool isTriggered;
     public Animation anim;
     public bool megy = false;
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
 
 
     if (megy == false && trigger) 
  
  {
   anim.Play();
   megy = true;
  }
   
   }
}
