/*
 * Plays the attached sound and animation a single time, when an object tagged Player is first
 * inside this trigger; megy stays set, so exiting and re-entering changes nothing.
 */
using UnityEngine;

public class utolsoleesik : MonoBehaviour {
	public bool isTriggered ;
	public bool trig =false;
     public Animation anim;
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

 

 void Start () 
 
 {
  anim = GetComponent<Animation>();
  sound = GetComponent<AudioSource>();
 }
 
 void  Update () 
 {
 if (trig && (megy == false))
  {
   sound.Play();
   anim.Play();
   megy = true;
  }
 }
 
 }
