/*
 * While the player is inside this trigger, each of eight assigned objects is activated every
 * frame. Nothing here deactivates them when the player leaves.
 */
using UnityEngine;

public class lastlasttrig : MonoBehaviour 
{
  public bool trig;
  public GameObject obj1;
  public GameObject obj2;
  public GameObject obj3;
  public GameObject obj4;
  public GameObject obj5;
  public GameObject obj6;
  public GameObject obj7;
  public GameObject obj8;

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
  void Update()
  {
      if (trig)
      {
          // Unity's object truth test skips slots left empty or destroyed, so any of the eight may
          // be unassigned.
          if (obj1) obj1.SetActive(true);
          if (obj2) obj2.SetActive(true);
          if (obj3) obj3.SetActive(true);
          if (obj4) obj4.SetActive(true);
          if (obj5) obj5.SetActive(true);
          if (obj6) obj6.SetActive(true);
          if (obj7) obj7.SetActive(true);
          if (obj8) obj8.SetActive(true);
      }
      
  }
}
