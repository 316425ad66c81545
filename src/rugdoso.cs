/*
 * Plays this object's sound and animation once, the first time an object tagged Player is inside
 * its trigger; megy stays true afterwards, so leaving and re-entering does not replay them.
 */
using UnityEngine;

public class rugdoso : MonoBehaviour {


public bool isTriggered ;
    public bool trig=false;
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
