/*
 * Plays the attached animation once, on the first frame an object tagged Player is inside this
 * trigger; megy stays true afterwards, so re-entering does not replay it.
 */
using UnityEngine;

public class zoldszarelforog : MonoBehaviour {

     public bool isTriggered ;
     public bool trig = false;
     public Animation anim;
     public bool megy = false;
   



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

 

 void Start () 
 
 {
  anim = GetComponent<Animation>();
 }
 
 void  Update () 
 {
 if (trig && (megy == false))
  {
   anim.Play();
   megy = true;
  }
 }
 
 }
