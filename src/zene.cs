using UnityEngine;

/// <summary>
/// Keeps ob alive through scene loads so it outlasts the reloads.
/// </summary>
public class zene : MonoBehaviour {

 public GameObject ob;
/// <summary>
/// Static, so it keeps its value across reloads.
/// </summary>
public static bool megy = true;

void  Awake()
{
GameObject.DontDestroyOnLoad (ob);
}

void  Update()
{
}
}
