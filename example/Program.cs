// The host's part, as Unity would do it: builds one level piece's objects, then plays it through.
using System;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Set by BuildLevel and read by Main and Show; a scene load destroys these objects, so after a
    /// reload they point at destroyed ones until BuildLevel runs again.
    /// </summary>
    static GameObject player, marker, checkpointZone, deathZone, exitZone;

    /// <summary>
    /// The Collider is added before the script T, so the collider is already on the object when
    /// AddComponent wakes the script on the active object.
    /// </summary>
    static GameObject Zone<T>(string name) where T : MonoBehaviour, new()
    {
        var zone = new GameObject(name);
        zone.AddComponent<Collider>();
        zone.AddComponent<T>();
        return zone;
    }

    // What the scene "map1" holds.
    static void BuildLevel()
    {
        player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(0, 1, 5);
        player.AddComponent<Collider>();
        player.AddComponent<OVRPlayerController>();
        marker = new GameObject("Marker");
        checkpointZone = Zone<checkpoint>("checkpoint");
        checkpointZone.GetComponent<checkpoint>().Marker = marker;
        // PlayerObject is set only after AddComponent returns, so the spawn script's Awake runs
        // without it; its Start, sent on the next Step, is the first message that can see the
        // player.
        new GameObject("spawn").AddComponent<checkpointplayer>().PlayerObject = player;
        deathZone = Zone<megol>("megol");
        exitZone = Zone<ToMap2Trigger>("ToMap2Trigger");
    }

    static void Show(string step)
    {
        var p = player.transform.position;
        Console.WriteLine($"{step,-28} scene {Application.loadedLevelName}, time scale {Time.timeScale}, " +
            $"controller {(bool)player.GetComponent<OVRPlayerController>()}, player at ({p.x}, {p.y}, {p.z}), marker shown {marker.activeSelf}");
    }

    static void Main()
    {
        // Clears objects, keys, clock and time scale and names the current scene map1, which Show
        // prints until a load replaces it.
        Engine.Reset("map1");
        BuildLevel();
        // The first Step sends Start to each new behaviour and then Update, so Show reports the
        // state after one frame.
        Engine.Step(0.02f);
        Show("start");
        // Calls OnTriggerEnter on every behaviour of the zone with the player's Collider, in place
        // of a physics contact.
        checkpointZone.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Engine.Step(0.02f);
        Show("enters the checkpoint");
        deathZone.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Engine.Step(0.02f);
        Show("touches megol");
        var frames = 0;
        // The player tests false once destroyed, and a scene load in Step destroys every object
        // not kept by DontDestroyOnLoad; the loop counts frames until then. For example, 5 frames
        // print 0.1 s.
        while (player) { Engine.Step(0.02f); frames++; }
        Console.WriteLine($"the level reloads after {frames} more frames ({frames * 0.02f:0.##} s)");
        // No Engine.Reset here, so the clock and frame count carry on from the reload.
        BuildLevel();
        Engine.Step(0.02f);
        Show("level built again");
        exitZone.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Engine.Step(0.02f);
        Console.WriteLine($"{"enters the exit",-28} scene {Application.loadedLevelName}, player still there {(bool)player}");
    }
}
