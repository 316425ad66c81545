/*
 * Reads trig from enemymove on MoverObject as killed and from killerenemy on KillerObject as
 * having reached the player. A kill plays the death animation and sound once, then destroys
 * CorpseObject. A hit while alive sets the mover's irany to 3, slows time, removes the player's
 * controller and reloads the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class enemy : MonoBehaviour
{
	public Animation anim;
	public bool megy;
	public bool trig;
	public GameObject MoverObject;
	public GameObject KillerObject;
	public GameObject CorpseObject;
	public bool meghalt;
	public bool killer;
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
		anim = GetComponent<Animation>();
		sound = GetComponent<AudioSource>();
	}
	public virtual void Update()
	{
		meghalt = MoverObject.GetComponent<enemymove>().trig;
		killer = KillerObject.GetComponent<killerenemy>().trig;
		if (!megy && meghalt)
		{
			anim.Play();
			sound.Play();
			megy = true;
		}
		if (killer && !meghalt)
		{
			MoverObject.GetComponent<enemymove>().irany = 3;
			Time.timeScale = 0.1f;
			Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
			StartCoroutine(idozito());
		}
		// torol starts once "enemydie" has stopped playing. CorpseObject is destroyed 3 scaled
		// seconds later.
		if (meghalt && !anim.IsPlaying("enemydie"))
		{
			StartCoroutine(torol());
		}
	}
	public virtual IEnumerator torol()
	{
		yield return new WaitForSeconds(3);
		Destroy(CorpseObject);
	}
	public virtual IEnumerator idozito()
	{
		// At timeScale 0.1, this 0.4 second wait lasts about 4 real seconds.
		yield return new WaitForSeconds(0.4f);
		SceneManager.LoadScene(Application.loadedLevelName);
		Time.timeScale = 1;
	}
}
