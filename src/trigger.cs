/*
 * Any collider entering sets trig, whatever its tag, and from then on obj1, obj2 and obj3 are
 * activated on each frame.
 */
using UnityEngine;

public class trigger : MonoBehaviour {


 public bool trig =false;
     public GameObject obj1;

    public GameObject obj2;

    public GameObject obj3;


 

 void OnTriggerEnter (Collider other)
 
  {
   
   trig = true ;

   }


 
 void  Update () 
 
 {

 if (trig)
 {
 obj1.SetActive(true);
 obj2.SetActive(true);
 obj3.SetActive (true);
 

 }
   
  }
}
