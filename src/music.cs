using UnityEngine;
using System.Collections;

public class music : MonoBehaviour {
  public AudioSource sound;

  void Start () 
  {
      sound = GetComponent<AudioSource>();
      // zene.megy is static, so the on/off state of the music survives scene reloads.
      if (zene.megy)
      sound.Play();
      else sound.Stop();
  }   

   void Update()
   {
      // GetKeyDown is true only on the frame the key goes down, so holding the key toggles once; the
      // flag changes 1 s later.
      if (Input.GetKeyDown(KeyCode.JoystickButton3) || Input.GetKeyDown(KeyCode.M))
      if (zene.megy)
      {
          sound.Stop();
          StartCoroutine(idozito());
      }
      if (Input.GetKeyDown(KeyCode.JoystickButton3) || Input.GetKeyDown(KeyCode.M))
      if (!zene.megy)
      {
          sound.Play();
          StartCoroutine(idozito1());
      }

      // Holding both shoulder buttons together reloads the current level.
      if (Input.GetKey(KeyCode.JoystickButton5) && Input.GetKey(KeyCode.JoystickButton4))
          UnityEngine.SceneManagement.SceneManager.LoadScene(Application.loadedLevelName);

   }
    IEnumerator idozito()
    {
       
        yield return new WaitForSeconds(1);
        zene.megy = false;
    }
    IEnumerator idozito1()
    {
         yield return new WaitForSeconds(1);
         zene.megy = true;
    }
}
