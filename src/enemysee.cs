using UnityEngine;

public class enemysee : MonoBehaviour {

  public int nez=0;
  public GameObject obj1;
  public int iranynez;

	// Use this for initialization
	void Start () 
  {
		  transform.Rotate(new Vector3(0,0,0));
  }
	
	// Update is called once per frame
	void Update () 
  {
      // The enemy faces +90 degrees of yaw when irany is 0 and -90 for any other value. The x and
      // z rotations are kept.
      iranynez = obj1.GetComponent<enemymove>().irany;
      if (iranynez == 0)
          nez = 90;
      else nez = -90;
      transform.eulerAngles = new Vector3(transform.eulerAngles.x, nez,transform.eulerAngles.z);
      
	}
}
