/*
 * Plays the animation once when the player reaches the volume watched by obj1's enemyuptrigger. It
 * destroys obj2 once neither the enemyup nor the enemyup1 clip is playing. Touching this object's
 * own trigger slows time sharply, removes the player's OVRPlayerController and reloads the scene.
 */
using UnityEngine;
using System.Collections;

public class enemyupanim : MonoBehaviour {

  public bool trig;
  public bool trigger = false;
  public GameObject obj1;
  public GameObject obj2;
  public bool megy = false;
  public Animation anim;
  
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
	void Update () {

      trig = obj1.GetComponent<enemyuptrigger>().trig;
      // megy latches, so the animation starts only once.
      if (trig && !megy)
      {
          anim.Play();
          megy = true;
      }
      // Checked every frame after megy is set, so obj2 is removed on the first frame both named
      // clips are stopped.
      if (megy && !anim.IsPlaying("enemyup") && !anim.IsPlaying("enemyup1"))
          Destroy(obj2);
     
      if (trigger)
      {
          // At 0.04 the 0.3 s wait in idozito takes about 7.5 real seconds.
          Time.timeScale = 0.04F;
          Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
          StartCoroutine(idozito());
      }


      
	}
    IEnumerator idozito()
    {
        yield return new WaitForSeconds(0.3f);
        UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);
        Time.timeScale = 1;
    }
}
