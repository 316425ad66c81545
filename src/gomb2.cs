using UnityEngine;
using System.Collections;

public class gomb2 : MonoBehaviour {
    public bool benyomva;
    public bool lo;
    public Renderer rend;
    public Texture mat1;
    public Texture mat2;
    public Texture mat3;
  
    void OnTriggerEnter(Collider other)
   {
        // This press counts only if gomb1 is already pressed, which forces the order gomb1 then
        // gomb2.
        if (other.tag == "Player" && GameObject.Find("gomb1").GetComponent<gomb1>().benyomva)
            benyomva = true;
   }

  void Update()
  {
      if (GameObject.Find("gomb1").GetComponent<gomb1>().benyomva)
      {
          rend.material.mainTexture = mat2;
          if (benyomva)
          {
              rend.material.mainTexture = mat3;
              lo = true;
              // This starts every frame while both buttons are pressed; the first one to finish
              // resets both buttons after 0.5 s and stops the rest.
              StartCoroutine(idozito());
          }
      
      }
      else
          rend.material.mainTexture = mat1;

  }
  IEnumerator idozito()
  {
      yield return new WaitForSeconds(0.5f);
      rend.material.mainTexture = mat1;
      GameObject.Find("gomb1").GetComponent<gomb1>().benyomva = false;
      benyomva = false;
      StopAllCoroutines();
  }
}
