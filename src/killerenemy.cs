/*
 * Moves this object onto obj1's position every frame, one axis at a time. It sets trig while the
 * player is inside its trigger.
 */
using UnityEngine;

public class killerenemy : MonoBehaviour 
{
  public bool trig;
  public GameObject obj1;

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

  void start()
  {
  }  
  void Update()
  {
      // Together the three assignments copy all of obj1's position; each reads back what the one
      // before wrote.
      transform.position = new Vector3(obj1.transform.position.x, transform.position.y, transform.position.z);
      transform.position = new Vector3(transform.position.x, obj1.transform.position.y, transform.position.z);
      transform.position = new Vector3(transform.position.x, transform.position.y, obj1.transform.position.z);
}
}
