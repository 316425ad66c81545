/*
 * Slows time, removes the player's OVRPlayerController component and reloads the current scene
 * shortly after an object tagged Player enters this trigger.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class szarleesikhalal : MonoBehaviour {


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

 



 
 void  Update () 
 {
 if (trig)
  {
  Time.timeScale = 0.04f;
   Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
   StartCoroutine(idozito());
   
   }
   
  }
  
  	IEnumerator idozito() 
  {
    // WaitForSeconds runs on scaled time, so at a timeScale of 0.04 this 0.1 s wait spans about
    // 2.5 real seconds.
    yield return new WaitForSeconds(0.1f);
    
    UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
    
    Time.timeScale = 1f;

	}
}
