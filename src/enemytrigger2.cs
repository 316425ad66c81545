/*
 * Pairs with enemytrigger1. An enemy-tagged object entering this volume sets trig and clears the
 * partner's trig, so the side entered last wins.
 */
using UnityEngine;

public class enemytrigger2 : MonoBehaviour {

  public GameObject obj1; 
  public bool trig;
  public bool isTriggered1 = false;


  void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "enemy") 
        {
            trig = true;
            obj1.GetComponent<enemytrigger1>().trig = false;    
        }
    }

   void OnTriggerExit(Collider other) 
    {
       if (other.tag == "enemy") 
            trig = false;
    }
}
