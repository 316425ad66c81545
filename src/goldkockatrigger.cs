/*
 * Holds trig true while an object tagged Player is inside this trigger volume.
 */
using UnityEngine;

public class goldkockatrigger : MonoBehaviour 
{

  public bool trig;
  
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
}
