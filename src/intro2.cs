/*
 * Plays this object's animation 4 s after the scene starts, and its sound 5 s after the skull clip
 * is first seen playing.
 */
using UnityEngine;
using System.Collections;

public class intro2 : MonoBehaviour {

  public Animation anim;
  public AudioSource sound;
  public bool megy = false;

  // Use this for initialization
  void Start () 
  {
   anim = GetComponent<Animation>();
   sound = GetComponent<AudioSource>();
	 	
	}
	
	// Update is called once per frame
	void Update () 
  {
      // A new timer starts every frame, so anim.Play is called again each frame from 4 s on.
      StartCoroutine(idozito());
      if (anim.IsPlaying("skull") && !megy)
      {
          StartCoroutine(idozito2());
          megy = true;
      }

	}
  IEnumerator idozito()
  {
      yield return new WaitForSeconds(4);
      anim.Play();
  }
  IEnumerator idozito2()
  {
      yield return new WaitForSeconds(5);
      sound.Play();
  }
}
