/*
 * Starts the sound and animation once when the player is inside the trigger of the object named
 * FALLEESIKTRIGGER. It destroys obj1 while the aranykockafel clip plays. Touching this object
 * kills the player: time slows, OVRPlayerController is removed and the scene reloads.
 */
using UnityEngine;
using System.Collections;

public class falleesik : MonoBehaviour {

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
      // Looked up by name every frame, so the scene needs an object named FALLEESIKTRIGGER that
      // carries a falleesiktrigger.
      isTriggered = GameObject.Find("FALLEESIKTRIGGER").GetComponent<falleesiktrigger>().trig;
      if (!megy && isTriggered)
      {
          sound.Play();
          anim.Play();
          megy = true;
      }

      if (anim.IsPlaying("aranykockafel") && megy)
        Destroy(obj1);


      if (trigger)
      {
          Time.timeScale = 0.04F;
          Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
          StartCoroutine(idozito());
      }
           
	}
  IEnumerator idozito()
  {
      // At timeScale 0.04 this 0.1 s wait lasts about 2.5 real seconds.
      yield return new WaitForSeconds(0.1f);
      UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
      Time.timeScale = 1;
  }
}
