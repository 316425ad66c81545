/*
 * Plays this object's sound and animation once when the player enters the trigger. Once the
 * aranykockafel clip is no longer playing, it swaps rend's texture to mat2.
 */
using UnityEngine;

public class goldanim : MonoBehaviour {

  public Animation anim;
  public bool megy =false;
  public AudioSource sound;
  public bool trig = false;
  public GameObject obj2;
  public Texture mat2;

  public Renderer rend;

  void OnTriggerEnter(Collider other) {
    if (other.tag == "Player")
      trig = true;
  }

  void OnTriggerExit(Collider other) {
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
      if (!megy && trig)
      {
        sound.Play();
        anim.Play();
        megy = true;
      }

      // Reassigned every frame after the clip ends; rend.material gives this renderer its own
      // material instance.
      if (!anim.IsPlaying("aranykockafel") && megy)
        rend.material.mainTexture = mat2;

	}
}
