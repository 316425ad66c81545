/*
 * Loads marioscene while joystick button 0 or the H key is held.
 */
using UnityEngine;

public class menutomap1 : MonoBehaviour {


	void Start () 
  {
	
	}
	
	
    void Update()
    {
		    if (Input.GetKey(KeyCode.JoystickButton0) || Input.GetKey(KeyCode.H))
		    UnityEngine.SceneManagement.SceneManager.LoadScene("marioscene");
    }
}
