// Stand-in for the Oculus VR player controller (a device's SDK): an empty component, so that the
// scripts find it on the player by its name and remove it.
public class OVRPlayerController : UnityEngine.MonoBehaviour { }
