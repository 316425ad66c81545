/*
 * Holds whether an object tagged Player is inside this trigger; tuskeanim reads trig from it on
 * every frame.
 */
using UnityEngine;

public class tusketrigger : MonoBehaviour {

 
     public bool trig = false;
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

}
