/*
 * Sets trig when an object tagged Player enters; nothing here clears it.
 */
using UnityEngine;

public class toltet : MonoBehaviour {

public bool trig =false;

             void  OnTriggerEnter(Collider other) 
	{
		    if (other.tag == "Player")
		    {
		         trig = true;
		    }
	}


 
}
