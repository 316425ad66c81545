/*
 * Kills the player on contact: slows time to 0.04, removes the OVRPlayerController component from
 * the object named Player and reloads the current scene.
 */
using UnityEngine;
using System.Collections;

public class megol : MonoBehaviour {

  public bool trig;

  void OnTriggerEnter(Collider other) 
  {
    if (other.tag == "Player")
      trig = true;
  }

  void OnTriggerExit(Collider other) 
  {
    if (other.tag == "Player")
      trig = false;
  }

  void Update()
  {
      if (trig)
      {
        Time.timeScale = 0.04F;
        Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
        StartCoroutine(idozito());
      }
    
    }
    IEnumerator idozito()
    {
        // The wait counts scaled time, so 0.1 s here lasts about 2.5 real seconds at 0.04.
        yield return new WaitForSeconds(0.1f);
        UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
        Time.timeScale = 1;
    }
}
