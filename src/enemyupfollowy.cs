/*
 * Exposes through trig whether the player is inside this trigger, and deactivates ob every frame
 * while they are. enemyfollowu reads trig.
 */
using UnityEngine;

public class enemyupfollowy : MonoBehaviour {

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

  // Update is called once per frame
  void Update () 
  {
      if (trig)
      ob.SetActive(false);
      
  }
}
