/*
 * While an object tagged Player is inside this trigger, deactivates ob and activates ob1 on each
 * frame; leaving the trigger does not undo the swap.
 */
using UnityEngine;

public class zaszlomegjelenes : MonoBehaviour {

public bool trig =false;

public GameObject ob1;

public GameObject ob;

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
	
	
     void  Update () 
 {
 if (trig)
  {
  ob.SetActive (false);
  ob1.SetActive (true);
  }
   
  
 } 
}
