/*
 * Pairs with enemytrigger2. An enemy-tagged object entering this volume sets trig and clears the
 * partner's trig, so the side entered last wins.
 */
using UnityEngine;

public class enemytrigger1 : MonoBehaviour {

  public GameObject obj1; 
  public bool trig;
  public bool isTriggered2 = false;


  void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "enemy") 
        {
            trig = true;
            obj1.GetComponent<enemytrigger2>().trig = false;            
        }
    }

   void OnTriggerExit(Collider other) 
    {
       if (other.tag == "enemy") 
            trig = false;
    }
}
