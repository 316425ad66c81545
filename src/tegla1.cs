/*
 * After an object tagged Player has entered this trigger while obj1 is active, hides obj1 two
 * seconds later and shows obj2 0.1 s after that.
 */
using UnityEngine;
using System.Collections;

public class tegla1 : MonoBehaviour {
    public bool trig = false;
    public bool  megy= false;
     public GameObject obj1;
    public GameObject obj2;



    void OnTriggerEnter(Collider other) 
	{
		    if (other.tag == "Player")
		    {
		         trig = true;
		    }
	}

void  Update () 
 {
 // Setting megy right after the start means the swap runs only once, and trig is never cleared.
 if (trig && (megy == false) && (obj1.activeSelf == true))
  {

   StartCoroutine (kovetkezo());
   megy = true;
   
  }
   
  
 } 
 
 	IEnumerator kovetkezo() {
	
	yield return new WaitForSeconds(2);
   obj1.SetActive (false);
   yield return new WaitForSeconds(0.1f);
     obj2.SetActive (true);
   
	}
}
