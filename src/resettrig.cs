using UnityEngine;

/// <summary>
/// Reloads the current scene for as long as the player stays inside this trigger zone.
/// </summary>
public class resettrig : MonoBehaviour {

 public GameObject ob;
 public bool trig = false;
 // The ob kept by an earlier reload; the copy that the reloaded scene brings is dropped for it.
 static GameObject kept;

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
 if (kept && kept != ob)
  {
   Destroy (ob);
   ob = kept;
  }
 }
 
 void  Update () 
 {
 if (trig)
  {
      // Keeps ob alive across the reload started below.
      kept = ob;
      GameObject.DontDestroyOnLoad (ob);
   UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
   }
   
  }
}
