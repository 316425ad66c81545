/*
 * Activates obj1 and plays the sound once, when any collider is inside this trigger while the
 * trigger component on the object named trigger has its trig flag set.
 */
using UnityEngine;

public class triggerkockaketto : MonoBehaviour {

 public bool isTriggered ;

     public GameObject obj1;

      public bool trig = false;
	 public AudioSource sound;
	 public bool mehet = false;

void OnTriggerEnter(Collider other) 
	{
		    
		         trig = true;
		    
	}

void OnTriggerExit(Collider other) 
	{
		 
		        trig = false;
		    
	}

 void Start () {
 sound = GetComponent<AudioSource>();
 }
 
 void  Update () 
 
 {
  
  isTriggered = GameObject.Find("trigger").GetComponent<trigger>().trig;
  
 if (trig && isTriggered && (mehet == false))
 
  {  
   obj1.SetActive(true);
   sound.Play();
   mehet = true;
  }
   
  }
}
