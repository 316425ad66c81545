/*
 * Activates ob1 when the player is inside both this trigger and the one on ob, read from ob's
 * magasfaljel each frame. ob1 then stays active.
 */
using UnityEngine;

public class magasfal : MonoBehaviour {

  public bool trig;
  public bool trigger;
  public GameObject ob;
  public GameObject ob1;
  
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
	
	}
	
	// Update is called once per frame
	void Update () 
  {
      this.trigger = ob.GetComponent<magasfaljel>().trig;
      if (trig && this.trigger)
      ob1.SetActive(true);
	}
}
