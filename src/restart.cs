/*
 * Loads the scene named menu on each frame that joystick button 1 is held down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class restart : MonoBehaviour {






 void Start () {
 
 }
 
 void  Update () 
    {
        if (Input.GetKey(KeyCode.JoystickButton1))
  UnityEngine.SceneManagement.SceneManager.LoadScene("menu");
  }
 
}
