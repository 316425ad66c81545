/*
 * Plays this object's sound and animation once when the player enters its own trigger. It then
 * destroys obj1 when the aranykockafel clip is seen playing.
 */
using UnityEngine;

public class foldleesik : MonoBehaviour {
 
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
      if (!megy && this.trigger)
      {
          sound.Play();
          anim.Play();
          megy = true;
      }

      // megy is set in the same frame as anim.Play, so obj1 is removed while the clip runs, not
      // after it ends.
      if (anim.IsPlaying("aranykockafel") && megy)
        Destroy(obj1);

	}
}
