/*
 * Holds trig true while a Player-tagged object is inside this trigger; enemyupanim polls it.
 */
using UnityEngine;

public class enemyuptrigger : MonoBehaviour {

  public bool trig;

  void OnTriggerEnter(Collider other) {
    if (other.tag == "Player")
    {
      trig = true;
    }
  }

  void OnTriggerExit(Collider other) {
    if (other.tag == "Player")
      trig = false;
  }

}
