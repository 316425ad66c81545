/*
 * Reloads the active scene on every frame while an object tagged Player stays inside this trigger;
 * leaving the trigger clears trig, which stops the reloads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class resettrig2 : MonoBehaviour {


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



 void Start () {
 
 }
 
 void  Update ()
 {
 if (trig)
  UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
   
  }
}
