/*
 * Sets trig while a Player-tagged object is inside; falleesik and leesokockak find it by object
 * name.
 */
using UnityEngine;

public class falleesiktrigger : MonoBehaviour 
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
