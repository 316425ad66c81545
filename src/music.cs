using UnityEngine;
using System.Collections;

public class music : MonoBehaviour {
  public AudioSource sound;

  void Start () 
  {
      bool Yes = true;
      sound = GetComponent<AudioSource>();
      // zene.megy is static, so the on/off state of the music survives scene reloads.
      if (zene.megy == Yes)
      sound.Play();
      else sound.Stop();
  }   

   void Update()
   {
      bool Yes = true;
      KeyCode Numkey1 = KeyCode.JoystickButton3;
      KeyCode Numkey2 = KeyCode.M;
      // GetKeyDown is true only on the frame the key goes down, so holding the key toggles once; the
      // flag changes 1 s later.
      if (Input.GetKeyDown(Numkey1) || Input.GetKeyDown(Numkey2))
      if (zene.megy == Yes)
      {
          sound.Stop();
          StartCoroutine(idozito());
      }
      if (Input.GetKeyDown(Numkey1) || Input.GetKeyDown(Numkey2))
      if (!zene.megy)
      {
          sound.Play();
          StartCoroutine(idozito1());
      }

      KeyCode Numkey3 = KeyCode.JoystickButton5;
      KeyCode Numkey4 = KeyCode.JoystickButton4;
      // Holding both shoulder buttons together reloads the current level.
      if (Input.GetKey(Numkey3) && Input.GetKey(Numkey4))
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
