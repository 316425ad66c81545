/*
 * Shows boss damage from Hitpoints, which this code only reads. Each frame the object turns to
 * face target. Each value from 5 down to 1 marks one more health renderer with DamagedTexture and
 * activates one more golyo object. At 0 it sinks FallingPart, hides IntactPart and the four bars,
 * and shows both explosions.
 */
using System;
using UnityEngine;

[Serializable]
public class bosshp : MonoBehaviour
{
	public int Hitpoints = 6;
	public GameObject ShieldOne;
	public GameObject FallingPart;
	public GameObject IntactPart;
	public GameObject ExplosionOne;
	public GameObject ExplosionTwo;
	public GameObject Bar1;
	public GameObject Bar2;
	public GameObject Bar3;
	public GameObject Bar4;
	public Renderer HealthRenderer1;
	public Renderer HealthRenderer2;
	public Renderer HealthRenderer3;
	public Renderer HealthRenderer4;
	public Renderer HealthRenderer5;
	public Renderer HealthRenderer6;
	public bool megy;
	public Transform target;
	public Texture DamagedTexture;
	public GameObject golyo1;
	public GameObject golyo2;
	public GameObject golyo3;
	public GameObject golyo4;
	public GameObject golyo5;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		transform.LookAt(target);
		// Only the branch for the current value runs, but earlier effects stay. So stepping down
		// from 6 to 3 leaves renderers 6, 5 and 4 damaged and golyo1 to golyo3 active.
		if (Hitpoints == 5)
		{
			HealthRenderer6.material.mainTexture = DamagedTexture;
			golyo1.SetActive(true);
		}
		else if (Hitpoints == 4)
		{
			HealthRenderer5.material.mainTexture = DamagedTexture;
			golyo2.SetActive(true);
		}
		else if (Hitpoints == 3)
		{
			HealthRenderer4.material.mainTexture = DamagedTexture;
			golyo3.SetActive(true);
		}
		else if (Hitpoints == 2)
		{
			HealthRenderer3.material.mainTexture = DamagedTexture;
			golyo4.SetActive(true);
		}
		else if (Hitpoints == 1)
		{
			HealthRenderer2.material.mainTexture = DamagedTexture;
			golyo5.SetActive(true);
		}
		else if (Hitpoints == 0)
		{
			HealthRenderer1.material.mainTexture = DamagedTexture;
			// This runs on every frame at zero, so FallingPart keeps moving down at 20 units per
			// second.
			FallingPart.transform.Translate(0, -Time.deltaTime * 20, 0);
			IntactPart.SetActive(false);
			ExplosionOne.SetActive(true);
			ExplosionTwo.SetActive(true);
			Bar1.SetActive(false);
			Bar2.SetActive(false);
			Bar3.SetActive(false);
			Bar4.SetActive(false);
		}
	}
}
