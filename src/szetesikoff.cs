/*
 * Destroys obj1 five seconds after updates begin; Update starts a new timer coroutine on every
 * frame.
 */
using UnityEngine;
using System.Collections;

public class szetesikoff : MonoBehaviour {

 public GameObject obj1;

 void Start () {
 
 }
 
 void  Update () {
 
  
  StartCoroutine (time());
  
  
  }
  
  	IEnumerator time() {
	
	yield return new WaitForSeconds(5);
	Destroy (obj1);
	}
}
