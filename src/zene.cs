using UnityEngine;

/// <summary>
/// Keeps ob alive through scene loads so it outlasts the reloads; a reloaded scene's copy of it is dropped.
/// </summary>
public class zene : MonoBehaviour {

 public GameObject ob;
/// <summary>
/// Static, so it keeps its value across reloads.
/// </summary>
public static bool megy = true;
static GameObject kept;

void  Awake()
{
if (kept && kept != ob)
{
Destroy (ob);
return;
}
kept = ob;
GameObject.DontDestroyOnLoad (ob);
}

void  Update()
{
}
}
