using UnityEngine;

public class menutomap1 : MonoBehaviour {


	void Start () 
  {
	
	}
	
	
    void Update()
    {
  	KeyCode  Numkey = KeyCode.JoystickButton0;
		    KeyCode  NumKey = KeyCode.H;
		    // Holding joystick button 0 or H loads "marioscene".
		    if (Input.GetKey(Numkey) || Input.GetKey(NumKey))
		    UnityEngine.SceneManagement.SceneManager.LoadScene("marioscene");
    }
}
