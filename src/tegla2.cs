/*
 * After an object tagged Player enters this trigger while obj1 is active, shows obj2 one second
 * later and hides obj1 0.7 s after that, so both are visible briefly.
 */
using UnityEngine;
using System.Collections;

public class tegla2 : MonoBehaviour {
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
 if (trig && (megy == false) && (obj1.activeSelf == true))
  {

   StartCoroutine (kovetkezo());
   megy = true;
   
  }
   
  
 } 
 
 	IEnumerator kovetkezo() {
	
	yield return new WaitForSeconds(1);
    obj2.SetActive (true);
       yield return new WaitForSeconds(0.7f);
   obj1.SetActive (false);
   
	}
}
