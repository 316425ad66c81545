/*
 * Kills the player on contact with a delayed restart. While the enemyupfollowy on obj1 reports the
 * player inside its volume, it also snaps obj3 to obj4's height every frame. Touching this trigger
 * slows time, removes the player's OVRPlayerController component and reloads the current scene.
 */
using UnityEngine;
using System.Collections;

public class enemyfollowu : MonoBehaviour {

  /// <summary>
  /// Copied each frame from obj1's enemyupfollowy, so obj1 must carry that component.
  /// </summary>
  public bool trig;
  public bool trigger = false;
  public GameObject obj1;
  public GameObject obj2;
  public GameObject obj3;
  public GameObject obj4;
  public bool megy = false;

  void OnTriggerEnter(Collider other) {
    if (other.tag == "Player")
      trigger = true;
  }

  void OnTriggerExit(Collider other) {
    if (other.tag == "Player")
      trigger = false;
  }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
  void Update()
  {

      trig = obj1.GetComponent<enemyupfollowy>().trig;
      if (trig)
      {
          // Only the Y coordinate comes from obj4; obj3 keeps its own X and Z.
          obj3.transform.position = new Vector3(obj3.transform.position.x, obj4.transform.position .y, obj3.transform.position.z);
      }
      if (trigger)
      {
          // WaitForSeconds counts scaled time, so at 0.2 the 0.8 s wait in idozito lasts about 4
          // real seconds.
          Time.timeScale = 0.2F;
          Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
          StartCoroutine(idozito());
      }
  }
  IEnumerator idozito()
  {
      yield return new WaitForSeconds(0.8f);
      UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
      // Time.timeScale is global and outlives the scene load, so it is set back to 1 here.
      Time.timeScale = 1;
  }
}
