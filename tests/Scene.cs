using System;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Builds objects the way a scene would hold them and plays frames, as the host does.
    public abstract class Scene
    {
        protected const float Frame = 0.01f;
        protected GameObject player;

        protected Scene()
        {
            Engine.Reset("map1");
            checkpoint.trig = checkpoint2.trig = false;
            zene.megy = true;
            player = Player();
        }

        protected static GameObject Player()
        {
            var player = new GameObject("Player") { tag = "Player" };
            player.AddComponent<Collider>();
            player.AddComponent<OVRPlayerController>();
            return player;
        }

        protected static GameObject Thing(string name, string tag = "Untagged")
        {
            var thing = new GameObject(name) { tag = tag };
            thing.AddComponent<Collider>();
            return thing;
        }

        protected static GameObject Hidden(string name)
        {
            var thing = new GameObject(name);
            thing.SetActive(false);
            return thing;
        }

        // A zone with the script, a sound and an animation clip of the given name and length.
        protected static T Zone<T>(string name = null, string clip = "clip", float length = 1) where T : MonoBehaviour, new()
        {
            var zone = Thing(name ?? typeof(T).Name);
            zone.AddComponent<AudioSource>();
            zone.AddComponent<Animation>().clip = new AnimationClip { name = clip, length = length };
            return zone.AddComponent<T>();
        }

        protected static void Enter(Component zone, GameObject other) => zone.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
        protected static void Leave(Component zone, GameObject other) => zone.gameObject.SendMessage("OnTriggerExit", other.GetComponent<Collider>());

        // Frames of real time.
        protected static void Run(float seconds)
        {
            for (var i = (int)Math.Round(seconds / Frame); i > 0; i--) Engine.Step(Frame);
        }

        protected static bool Playing(Component c) => c.GetComponent<AudioSource>().isPlaying;
        protected static bool Animating(Component c) => c.GetComponent<Animation>().IsPlaying(c.GetComponent<Animation>().clip.name);

        // The player is in a zone that kills: time slows to scale, the controller goes, and the scene
        // loads again once wait seconds of scaled time have passed.
        protected void AssertKills(float scale, float wait)
        {
            Engine.Step(Frame);
            Assert.Equal(scale, Time.timeScale);
            Assert.False(player.GetComponent<OVRPlayerController>());
            Run(wait / scale * 0.9f);
            Assert.True(player);
            Run(wait / scale * 0.2f);
            Assert.False(player);
            Assert.Equal("map1", Application.loadedLevelName);
            Assert.Equal(1, Time.timeScale);
        }
    }
}
