using UnityEngine;

/// <summary>
/// Reloads the current scene for as long as the player stays inside this trigger zone.
/// </summary>
public class resettrig : MonoBehaviour {

 public GameObject ob;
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
 bool igaz = true;
 if (trig == igaz)
  {
      // Keeps ob alive across the reload started on the next line.
      GameObject.DontDestroyOnLoad (ob);
   UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
   }
   
  }
}
