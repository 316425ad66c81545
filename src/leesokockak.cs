/*
 * Starts the sound and animation once when the player is inside the trigger of the object named
 * leesokockatrigger. Touching this object itself slows time, removes the player's
 * OVRPlayerController and reloads the current scene.
 */
using UnityEngine;
using System.Collections;

public class leesokockak : MonoBehaviour {

  public bool isTriggered;
  public Animation anim;
  public bool megy = false;
  public GameObject obj1;
  public AudioSource sound;
  public bool trigger = false;


      
    void OnTriggerEnter(Collider other) {
      if (other.tag == "Player")
        this.trigger = true;
    }

    void OnTriggerExit(Collider other) {
      if (other.tag == "Player")
        this.trigger = false;
    }
	
	// Use this for initialization
	void Start () 
  {
		  sound = GetComponent<AudioSource>();
      anim = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () 
  {
      // The component read is falleesiktrigger, so the object named leesokockatrigger must carry
      // that type.
      isTriggered = GameObject.Find("leesokockatrigger").GetComponent<falleesiktrigger>().trig;
      if (!megy && isTriggered)
      {
          sound.Play();
          anim.Play();
          megy = true;
      }


      if (trigger)
      {
          Time.timeScale = 0.04F;
          Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
          StartCoroutine(idozito());
      }
           
	}
  IEnumerator idozito()
  {
      yield return new WaitForSeconds(0.1f);
      UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
      Time.timeScale = 1;
  }
}
