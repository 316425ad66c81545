/*
 * Loads scene "end" when an object tagged Player is inside this trigger collider. trig is set on
 * enter and cleared on exit.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class endlast : MonoBehaviour
{
	public bool trig;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			trig = true;
		}
	}
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
			trig = false;
		}
	}
	public virtual void Update()
	{
		if (trig)
		{
			SceneManager.LoadScene("end");
		}
	}
}
