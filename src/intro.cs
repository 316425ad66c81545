/*
 * Loads the menu scene once anything enters this trigger, with no tag check.
 */
using UnityEngine;

public class intro: MonoBehaviour {

  public bool trig ;

  void OnTriggerEnter(Collider other) 
  {
      trig = true;
  }

  void Update()
  {
      if (trig)
          UnityEngine.SceneManagement.SceneManager.LoadScene("menu");
  }
}
