/*
 * Handles an object tagged enemy entering this trigger. It takes one hitpoint from the bosshp on
 * HP, speeds up the enemy's bossforog, shows obj4 at 3 HP, plays a sound and swaps obj1 for obj2
 * after 0.14 s.
 */
using UnityEngine;
using System.Collections;

public class teglaoff2 : MonoBehaviour {

     public bool isTriggered ;
     
      public GameObject obj1;
    
     public GameObject obj2;
     public GameObject obj3;
     public GameObject obj4;
     public bool megy = false;
     public bool trig = false;
	 public AudioSource sound;

      void OnTriggerEnter(Collider other) 
	{

		    if (other.tag == "enemy")
		    {
		         trig = true;
		    }
	}

void OnTriggerExit(Collider other) 
	{
		 if (other.tag == "enemy")
		    {
		         trig = false;
		    }
	}
 
 void Start () {
 
  sound = GetComponent<AudioSource>();
 }
 
 void  Update () {
 
 // While no enemy is inside and gomb2 reports lo, obj3 moves each frame in its local space by (-3,
 // -40, 0) per second of deltaTime.
 if (trig == false)
 
  if (GameObject.Find("gomb2").GetComponent<gomb2>().lo)
  
obj3.transform.Translate(-Time.deltaTime*3, -Time.deltaTime*40 ,0) ;
  
 
 
  if (trig && (megy == false))
  
  {
  GameObject.Find ("gomb2").GetComponent<gomb2>().lo = false ;
  GameObject.Find("HP").GetComponent<bosshp>().Hitpoints =  GameObject.Find("HP").GetComponent<bosshp>().Hitpoints - 1 ;
   // Above 3 HP the RotationSpeed of the enemy's bossforog rises by 20 with each hit.
   if (GameObject.Find("HP").GetComponent<bosshp>().Hitpoints > 3)
 
 GameObject.Find("enemy").GetComponent<bossforog>().RotationSpeed = GameObject.Find("enemy").GetComponent<bossforog>().RotationSpeed+20 ;
   
    // Only an exact drop to 3, for example from 4, activates obj4; megy stops any later hit from
    // being counted.
    if (GameObject.Find("HP").GetComponent<bosshp>().Hitpoints == 3)
 
 obj4.SetActive(true);
   
  StartCoroutine(time());
  sound.Play();
  megy = true;
  }
  }
  
  	IEnumerator time() {
	
	yield return new WaitForSeconds(0.14f);
	obj1.SetActive (false);
    obj2.SetActive (true);
	}
}
