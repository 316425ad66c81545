/*
 * Plays this object's animation and sound once falleesiktrigger on the object named
 * csoleesiktrigger reports trig. It reloads the current scene if the Player then touches this
 * object's own trigger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class csoleesik : MonoBehaviour
{
	public bool isTriggered;
	public Animation anim;
	public bool megy;
	public GameObject Pipe;
	public AudioSource sound;
	public bool trigger;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			trigger = true;
		}
	}
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
			trigger = false;
		}
	}
	public virtual void Start()
	{
		sound = GetComponent<AudioSource>();
		anim = GetComponent<Animation>();
	}
	public virtual void Update()
	{
		// This lookup by name runs every frame. megy stops the sound and animation from
		// restarting.
		isTriggered = GameObject.Find("csoleesiktrigger").GetComponent<falleesiktrigger>().trig;
		if (!megy && isTriggered)
		{
			sound.Play();
			anim.Play();
			megy = true;
		}
		if (trigger)
		{
			// At timeScale 0.04, the 0.1 second wait in idozito lasts about 2.5 real seconds.
			Time.timeScale = 0.04f;
			Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
			StartCoroutine(idozito());
		}
	}
	public virtual IEnumerator idozito()
	{
		yield return new WaitForSeconds(0.1f);
		SceneManager.LoadScene(Application.loadedLevelName);
		Time.timeScale = 1;
	}
}
