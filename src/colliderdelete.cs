/*
 * Reacts once per component when the Player enters this trigger. It plays the sound and hides
 * TriggerObject, and after 0.01 seconds it swaps HiddenObject for RevealedObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class colliderdelete : MonoBehaviour
{
	public bool isTriggered;
	public GameObject HiddenObject;
	public GameObject RevealedObject;
	public GameObject TriggerObject;
	public bool megy;
	public bool trig;
	public AudioSource sound;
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
	public virtual void Start()
	{
		sound = GetComponent<AudioSource>();
	}
	public virtual void Update()
	{
		// megy latches after the first run, so later entries do nothing. sound comes from this
		// object's AudioSource, fetched in Start.
		if (trig && !megy)
		{
			StartCoroutine(SwapAfterDelay());
			sound.Play();
			TriggerObject.SetActive(false);
			megy = true;
		}
	}
	public virtual IEnumerator SwapAfterDelay()
	{
		yield return new WaitForSeconds(0.01f);
		HiddenObject.SetActive(false);
		RevealedObject.SetActive(true);
	}
}
