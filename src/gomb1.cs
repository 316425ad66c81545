/*
 * A button that latches pressed when the player first touches it and shows mat2 while pressed,
 * mat1 otherwise. gomb2 clears benyomva to release it.
 */
using UnityEngine;

public class gomb1 : MonoBehaviour {
  public bool benyomva;
  public Renderer rend;
  public Texture mat1;
  public Texture mat2;

  void OnTriggerEnter(Collider other)
  {
    if (other.tag == "Player")
      benyomva = true;
  }

  void Update()
  {
      if (benyomva)
          rend.material.mainTexture = mat2;
      else
          rend.material.mainTexture = mat1;
  }
}
