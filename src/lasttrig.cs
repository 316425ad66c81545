/*
 * Works like lastlasttrig with three slots: while the player is inside, each assigned object is
 * activated every frame, and empty or destroyed slots are skipped.
 */
using UnityEngine;

public class lasttrig : MonoBehaviour
{
    public bool trig;
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
            trig = true;
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
            trig = false;
    }
    void Update()
    {
        if (trig)
        {
            if (obj1) obj1.SetActive(true);
            if (obj2) obj2.SetActive(true);
            if (obj3) obj3.SetActive(true);
        }
    }
}
