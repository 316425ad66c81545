using UnityEngine;

public class map4teglaoldalra : MonoBehaviour {

  public bool trig;
  public Animation anim;
  public bool megy = false;
  
  void OnTriggerEnter(Collider other) 
  {
       // Any collider starts the animation, not only the player.
       trig = true;
  }

        // Use this for initialization
	void Start () 
  {
       anim = GetComponent<Animation>();	
	}
	
	// Update is called once per frame
	void Update () 
  {
      if (trig && !megy)
      {
          anim.Play();
          megy = true;
      }
	}
}
