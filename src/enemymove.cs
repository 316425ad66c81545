/*
 * Patrols the enemy along local x, reversing when either watched trigger object reports contact;
 * once a Player-tagged collider enters its own trigger, it stops moving and loses its Rigidbody
 * and SphereCollider.
 */
using System;
using UnityEngine;

[Serializable]
public class enemymove : MonoBehaviour
{
	public int sebesseg;

	public bool trig;

	public bool balra;

	public bool jobbra;

	public GameObject obj1;

	public GameObject obj2;

	public GameObject obj3;

	public int irany;

	public Rigidbody rb;

	public SphereCollider sc;

	public enemymove()
	{
		sebesseg = 2;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			trig = true;
		}
	}

	public void Start()
	{
		rb = GetComponent<Rigidbody>();
		sc = GetComponent<SphereCollider>();
	}

	public void Update()
	{
		balra = obj1.GetComponent<enemytrigger1>().trig;
		jobbra = obj2.GetComponent<enemytrigger2>().trig;
		if (jobbra && !trig)
		{
			irany = 0;
		}
		// Checked after jobbra, so when both triggers are set the enemy moves in +x.
		if (balra && !trig)
		{
			irany = 1;
		}
		if (irany == 0)
		{
			base.transform.Translate(-Time.deltaTime * sebesseg, 0f, 0f);
		}
		else if (irany == 1)
		{
			base.transform.Translate(Time.deltaTime * sebesseg, 0f, 0f);
		}
		if (trig)
		{
			// Neither movement branch handles 3, so translation stops from the next frame.
			irany = 3;
			UnityEngine.Object.Destroy(rb);
			UnityEngine.Object.Destroy(sc);
		}
	}
}
