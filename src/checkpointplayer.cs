/*
 * At scene start, moves PlayerObject to a fixed x and y for each checkpoint flag that is set,
 * keeping z. If both are set, checkpoint2's position wins because it is applied second.
 */
using System;
using UnityEngine;

[Serializable]
public class checkpointplayer : MonoBehaviour
{
	public GameObject PlayerObject;
	public GameObject SpareObject;
	public virtual void Start()
	{
		if (checkpoint.trig)
		{
			Vector3 position = PlayerObject.transform.position;
			position.x = 96.1f;
			PlayerObject.transform.position = position;
			position = PlayerObject.transform.position;
			position.y = 8.51f;
			PlayerObject.transform.position = position;
		}
		if (checkpoint2.trig)
		{
			Vector3 position = PlayerObject.transform.position;
			position.x = 227.67f;
			PlayerObject.transform.position = position;
			position = PlayerObject.transform.position;
			position.y = 7.92f;
			PlayerObject.transform.position = position;
		}
	}
}
