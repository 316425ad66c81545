/*
 * The first time an object tagged Player is inside this trigger, plays the attached sound at once
 * and swaps obj1 for obj2 0.14 s later.
 */
using UnityEngine;
using System.Collections;

public class teglaoff : MonoBehaviour {

     public bool isTriggered ;
     
      public GameObject obj1;
    
     public GameObject obj2;
     public bool megy = false;
     public bool trig = false;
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
 
 void  Update () {
  if (trig && (megy == false))
  
  {
  
   
  StartCoroutine(time());
  sound.Play();
  // megy is never reset, so leaving and re-entering the trigger does not repeat the sound or the
  // swap.
  megy = true;
  }
  }
  
  	IEnumerator time() {
	
	yield return new WaitForSeconds(0.14f);
	obj1.SetActive (false);
    obj2.SetActive (true);
	}
}
