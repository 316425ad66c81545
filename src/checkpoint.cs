/*
 * Sets the static trig when the Player enters. Being static, it outlives scene reloads, and Marker
 * is then hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class checkpoint : MonoBehaviour
{
	[NonSerialized]
	public static bool trig;
	public GameObject Marker;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			trig = true;
		}
	}
	public virtual void Update()
	{
		if (trig)
		{
			Marker.SetActive(false);
		}
	}
}
