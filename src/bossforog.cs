/*
 * Spins this object about its local up axis at RotationSpeed degrees per second until bosshp on
 * the object named HP reports zero Hitpoints.
 */
using System;
using UnityEngine;

[Serializable]
public class bossforog : MonoBehaviour
{
	public int RotationSpeed = 50;
	public GameObject BossObject;
	public bool megy;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (GameObject.Find("HP").GetComponent<bosshp>().Hitpoints != 0)
		{
			transform.Rotate(Vector3.up, Time.deltaTime * RotationSpeed, Space.Self);
		}
	}
}
