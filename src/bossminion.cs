/*
 * Moves Minion up and down between two heights and speeds it up as the boss weakens. It reloads
 * the current scene once the Player touches this trigger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class bossminion : MonoBehaviour
{
	public int Speed = 10;
	public GameObject Minion;
	public bool megy;
	public bool SpeedBoostOne;
	public bool SpeedBoostTwo;
	public int irany = 1;
	public bool trig;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			trig = true;
		}
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		// irany 1 means rising and 2 means falling. It flips above y 15.73 or below -20.05, so
		// Minion can pass each limit by one frame's step.
		if (Minion.transform.position.y > 15.73f)
		{
			irany = 2;
		}
		else if (Minion.transform.position.y < -20.05f)
		{
			irany = 1;
		}
		if (irany == 1)
		{
			Minion.transform.Translate(0, Time.deltaTime * Speed, 0);
		}
		else if (irany == 2)
		{
			Minion.transform.Translate(0, -Time.deltaTime * Speed, 0);
		}
		// Each flag lets its +5 apply only once. Speed goes from 10 to 15 at 2 Hitpoints and to 20
		// at 1.
		if (GameObject.Find("HP").GetComponent<bosshp>().Hitpoints == 2 && !SpeedBoostOne)
		{
			Speed += 5;
			SpeedBoostOne = true;
		}
		if (GameObject.Find("HP").GetComponent<bosshp>().Hitpoints == 1 && !SpeedBoostTwo)
		{
			Speed += 5;
			SpeedBoostTwo = true;
		}
		if (trig)
		{
			Time.timeScale = 0.2f;
			Destroy(GameObject.Find("Player").GetComponent("OVRPlayerController"));
			StartCoroutine(idozito());
		}
	}
	public virtual IEnumerator idozito()
	{
		// WaitForSeconds counts scaled time, so at timeScale 0.2 this lasts about five real
		// seconds.
		yield return new WaitForSeconds(1);
		SceneManager.LoadScene(Application.loadedLevelName);
		Time.timeScale = 1;
	}
}
