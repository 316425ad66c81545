/*
 * Plays this object's sound and animation once, on the first frame after the player enters its
 * trigger. megy stays true, so leaving and re-entering does not replay them.
 */
using UnityEngine;

public class kockaferde : MonoBehaviour {
 
  public bool isTriggered;
  public bool trig;
  public Animation anim;
  public bool megy = false;
  public AudioSource sound;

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

// Use this for initialization
  void Start () 
  {
    anim = GetComponent<Animation>();
    sound = GetComponent<AudioSource>();
  }
	
  // Update is called once per frame
	void Update () 
  {
      if (trig && !megy)
      {
        sound.Play();
        anim.Play();
        megy = true;
      }
	}
}
