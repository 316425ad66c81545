/*
 * Sets trig while the player is inside this trigger and deactivates ob each frame it is set;
 * magasfal reads trig.
 */
using UnityEngine;

public class magasfaljel : MonoBehaviour {

  public bool trig;
  public GameObject ob;
  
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

  void Update ()
  {
      if (trig)
      ob.SetActive(false);
  }
}
