/*
 * Activates obj1 and plays the attached sound the first time an object tagged Player is inside
 * this trigger; megy stops this from happening again.
 */
using UnityEngine;

public class triggerkocka : MonoBehaviour {

 public bool isTriggered ;

     public GameObject obj1;

      public bool trig = false;
	 public bool megy = false;
	 public AudioSource sound;

void OnTriggerEnter(Collider other) 
	{
		    if (other.tag == "Player")
		    {
		         trig = true;
		    }
	}

void OnTriggerExit(Collider other) 
	{
		 if (other.tag == "Player")
		    {
		         trig = false;
		    }
	}

 void Start () {
 
 sound = GetComponent<AudioSource>();
 
 }
 
 void  Update () 
 {
 if (trig && (megy == false))
 
  {  
   obj1.SetActive(true);
   sound.Play();
   megy = true;
  }
   
  }
  
}
