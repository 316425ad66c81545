/*
 * Checks the level-flow scripts through the stub engine: tests build trigger zones and objects,
 * send trigger entries or key presses, step frames, and read the loaded scene name, the time
 * scale, active flags, positions and sound and animation state. A scene load shows in
 * Application.loadedLevelName only at the end of the Step after LoadScene. The same load destroys
 * every object that DontDestroyOnLoad did not keep. AssertExit, ArmOnceThenTouch and Reload are
 * shared steps: an exit check, a trap's one-time arming, and the rebuild of a level after a
 * reload. Static state such as zene.megy outlives Engine.Reset, so the music test sets it to false
 * itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    // Level exits, title and menu, deaths, traps, slow motion, checkpoints, resets, music.
    public class LevelFlowTests : Scene
    {
        /// <summary>
        /// A box entering the exit must not load anything. The player entering loads the scene on
        /// that Step, which destroys the player but not the kept object. Reset comes first because
        /// an earlier call has already loaded another scene.
        /// </summary>
        void AssertExit<T>(string scene) where T : MonoBehaviour, new()
        {
            Engine.Reset("map1");
            var exit = Zone<T>();
            Enter(exit, Thing("box"));
            Engine.Step(Frame);
            Assert.Equal("map1", Application.loadedLevelName);
            var player = Player();
            // Marks the object kept, so the load skips it and Find, which sees only active
            // objects, still finds it.
            GameObject.DontDestroyOnLoad(Thing("kept"));
            Enter(exit, player);
            Engine.Step(Frame);
            Assert.Equal(scene, Application.loadedLevelName);
            Assert.False(player);
            Assert.True(GameObject.Find("kept"));
        }

        [Fact]
        public void LevelExitsLoadTheirSceneWhenThePlayerEnters()
        {
            AssertExit<ToMap2Trigger>("map2");
            AssertExit<ToMap3Trigger>("map3");
            AssertExit<end3to4>("map4");
            AssertExit<endtoboss>("bossfight");
            AssertExit<endlast>("end");
        }

        [Fact]
        public void MegolKillsThePlayerAndReloadsTheLevel()
        {
            Enter(Zone<megol>(), player);
            AssertKills(0.04f, 0.1f);
        }

        [Fact]
        public void SzarleesikhalalKillsThePlayerAndReloadsTheLevel()
        {
            Enter(Zone<szarleesikhalal>(), player);
            AssertKills(0.04f, 0.1f);
        }
        [Fact]
        public void TitleAndMenuLoadTheirScenes()
        {
            // intro is expected to load menu with only a box in its zone.
            Enter(Zone<intro>(), Thing("box"));
            Engine.Step(Frame);
            Assert.Equal("menu", Application.loadedLevelName);
            // Both H and joystick button 0 must start the game from the menu; Reset between the
            // two clears the keys and sets the scene back to menu.
            foreach (var key in new[] { KeyCode.H, KeyCode.JoystickButton0 })
            {
                Engine.Reset("menu");
                Zone<menutomap1>();
                Engine.Step(Frame);
                Assert.Equal("menu", Application.loadedLevelName);
                // The key counts as pressed down only on the next Step; the down set is cleared
                // after Update.
                Engine.Hold(key);
                Engine.Step(Frame);
                Assert.Equal("marioscene", Application.loadedLevelName);
            }
            Engine.Reset("end");
            Zone<restart>();
            // On the end screen button 0 loads nothing and button 1 returns to the menu; button 0
            // is still held on that second Step.
            Engine.Hold(KeyCode.JoystickButton0);
            Engine.Step(Frame);
            Assert.Equal("end", Application.loadedLevelName);
            Engine.Hold(KeyCode.JoystickButton1);
            Engine.Step(Frame);
            Assert.Equal("menu", Application.loadedLevelName);
        }

        [Fact]
        public void Intro2StartsTheSkullAfterFourSecondsAndItsSoundOnceFiveSecondsLater()
        {
            // With a 3 s clip: not animating at 3.9 s, animating at 4.1 s; no sound at 8.8 s,
            // sound by 9.1 s. Once stopped, the sound does not restart within 10 s.
            var title = Zone<intro2>(clip: "skull", length: 3);
            Run(3.9f);
            Assert.False(Animating(title));
            Run(0.2f);
            Assert.True(Animating(title));
            Run(4.7f);
            Assert.False(Playing(title));
            Run(0.3f);
            Assert.True(Playing(title));
            title.GetComponent<AudioSource>().Stop();
            Run(10);
            Assert.False(Playing(title));
        }

        // The player enters arm: the trap's animation starts, once, and nothing kills yet; then the
        // player touches the trap.
        void ArmOnceThenTouch(Component arm, Component trap, System.Action whilePlaying = null)
        {
            Engine.Step(Frame);
            Assert.False(Animating(trap));
            Enter(arm, player);
            Engine.Step(Frame);
            Assert.True(Animating(trap));
            whilePlaying?.Invoke();
            Leave(arm, player);
            // 1.1 s after leaving, entering the arm zone again must not start the animation a
            // second time.
            Run(1.1f);
            Enter(arm, player);
            Engine.Step(Frame);
            Assert.False(Animating(trap));
            // Arming alone leaves time at normal speed and the player's controller in place.
            Assert.Equal(1, Time.timeScale);
            Assert.True(player.GetComponent<OVRPlayerController>());
            Enter(trap, player);
        }

        [Fact]
        public void FalleesikArmsFromItsNamedZoneDropsObj1AndKillsOnTouch()
        {
            var trap = Zone<falleesik>(clip: "aranykockafel");
            trap.obj1 = Thing("block");
            // While the clip plays, the block obj1 is expected to be gone.
            ArmOnceThenTouch(Zone<falleesiktrigger>("FALLEESIKTRIGGER"), trap, () => Assert.False(trap.obj1));
            Assert.True(Playing(trap));
            AssertKills(0.04f, 0.1f);
        }

        [Fact]
        public void LeesokockakAndCsoleesikArmFromTheirNamedZonesAndKillOnTouch()
        {
            var blocks = Zone<leesokockak>();
            // The same falleesiktrigger script arms a different trap here; only the zone's name
            // differs.
            ArmOnceThenTouch(Zone<falleesiktrigger>("leesokockatrigger"), blocks);
            Assert.True(Playing(blocks));
            AssertKills(0.04f, 0.1f);

            Engine.Reset("map1");
            var pipe = Zone<csoleesik>();
            // Reset destroyed the old player, so a new one is made and stored in player for the
            // helpers.
            player = Player();
            ArmOnceThenTouch(Zone<falleesiktrigger>("csoleesiktrigger"), pipe);
            Assert.True(Playing(pipe));
            AssertKills(0.04f, 0.1f);
        }

        [Fact]
        public void TuskeanimArmsFromTheTusketriggerOnObj1AndKillsOnTouch()
        {
            var spikes = Zone<tuskeanim>();
            spikes.obj1 = Zone<tusketrigger>().gameObject;
            ArmOnceThenTouch(spikes.obj1.GetComponent<tusketrigger>(), spikes);
            Assert.True(Playing(spikes));
            AssertKills(0.99f, 2);
        }

        [Fact]
        public void EnemyupanimDestroysObj2OnceItsClipsStopAndKillsOnTouch()
        {
            var up = Zone<enemyupanim>(clip: "enemyup");
            up.anim = up.GetComponent<Animation>();
            up.obj1 = Zone<enemyuptrigger>().gameObject;
            up.obj2 = Thing("enemy2");
            // obj2 is still there while the clip plays and is gone once it stops.
            ArmOnceThenTouch(up.obj1.GetComponent<enemyuptrigger>(), up, () => Assert.True(up.obj2));
            Assert.False(up.obj2);
            AssertKills(0.04f, 0.3f);
        }

        [Fact]
        public void EnemyfollowuTracksObj4WhileItsZoneHoldsThePlayerAndKillsOnTouch()
        {
            var follow = Zone<enemyupfollowy>();
            follow.ob = Thing("wall");
            var trap = Zone<enemyfollowu>();
            trap.obj1 = follow.gameObject;
            trap.obj3 = Thing("follower");
            // While the follow zone holds the player, obj3 takes only obj4's y, so (5, 0, 9)
            // becomes (5, 7, 9) and the zone's ob hides. After the player leaves, moving obj4 to y
            // 3 leaves obj3 at 7.
            trap.obj3.transform.position = new Vector3(5, 0, 9);
            trap.obj4 = Thing("leader");
            trap.obj4.transform.position = new Vector3(1, 7, 2);
            Engine.Step(Frame);
            Assert.Equal(0, trap.obj3.transform.position.y);
            Enter(follow, player);
            Engine.Step(Frame);
            Assert.Equal(new Vector3(5, 7, 9), trap.obj3.transform.position);
            Assert.False(follow.ob.activeSelf);
            Leave(follow, player);
            trap.obj4.transform.position = new Vector3(1, 3, 2);
            Engine.Step(Frame);
            Assert.Equal(7, trap.obj3.transform.position.y);
            Assert.Equal(1, Time.timeScale);
            Enter(trap, player);
            AssertKills(0.2f, 0.8f);
        }

        [Fact]
        public void TimescalePlaysItsClipOnceTheFirstTimeTimeSlows()
        {
            var slow = Zone<timescale>();
            slow.sound = new AudioClip();
            Engine.Step(Frame);
            Assert.False(Playing(slow));
            // The clip plays on the first frame with a time scale below 1; a later slowdown, after
            // going back to 1, plays nothing.
            Time.timeScale = 0.5f;
            Engine.Step(Frame);
            Assert.True(Playing(slow));
            slow.GetComponent<AudioSource>().Stop();
            Time.timeScale = 1;
            Engine.Step(Frame);
            Time.timeScale = 0.2f;
            Engine.Step(Frame);
            Assert.False(Playing(slow));
        }

        // The host loads the level again and builds it: the player at x 1, y 2, z 3 and a spawn point.
        GameObject Reload()
        {
            // The load happens on the first Step and destroys the player. The second Step sends
            // Start to the new spawn script, which runs after PlayerObject is set.
            SceneManager.LoadScene(Application.loadedLevelName);
            Engine.Step(Frame);
            Assert.False(player);
            var again = Player();
            again.transform.position = new Vector3(1, 2, 3);
            new GameObject("spawn").AddComponent<checkpointplayer>().PlayerObject = again;
            Engine.Step(Frame);
            return again;
        }

        [Fact]
        public void CheckpointHidesItsMarkerAndPlacesThePlayerThereAfterAReload()
        {
            var zone = Zone<checkpoint>();
            zone.Marker = Thing("Marker");
            Engine.Step(Frame);
            Assert.True(zone.Marker.activeSelf);
            Enter(zone, player);
            Engine.Step(Frame);
            Assert.False(zone.Marker.activeSelf);
            // After the checkpoint, the reload places the player at (96.1, 8.51, 3) instead of (1,
            // 2, 3).
            Assert.Equal(new Vector3(96.1f, 8.51f, 3), Reload().transform.position);
        }

        [Fact]
        public void CheckpointTwoWinsOverTheFirstAndNoneLeavesThePlayerInPlace()
        {
            // With no checkpoint reached, the player stays where the rebuild put it.
            Assert.Equal(new Vector3(1, 2, 3), Reload().transform.position);
            // The reloaded player is stored back so Enter uses the new object.
            player = GameObject.Find("Player");
            var first = Zone<checkpoint>();
            first.Marker = Thing("Marker");
            var second = Zone<checkpoint2>();
            second.Marker = Thing("Marker2");
            // checkpoint2 is entered first and checkpoint after it, in the same frame; the reload
            // still uses checkpoint2's place.
            Enter(second, player);
            Enter(first, player);
            Engine.Step(Frame);
            Assert.False(second.Marker.activeSelf);
            Assert.Equal(new Vector3(227.67f, 7.92f, 3), Reload().transform.position);
        }

        [Fact]
        public void ResetZonesReloadTheLevelAndOnlyResettrigKeepsItsOb()
        {
            var reset = Zone<resettrig>();
            reset.ob = Thing("ob");
            Engine.Step(Frame);
            Assert.True(player);
            Enter(reset, player);
            Engine.Step(Frame);
            Assert.False(player);
            Assert.True(reset.ob);
            Assert.Equal("map1", Application.loadedLevelName);
            // After the reload, a resettrig built again is expected to destroy its own fresh ob
            // and take over the ob that survived.
            var again = Zone<resettrig>();
            var copy = again.ob = Thing("ob");
            Engine.Step(Frame);
            Assert.False(copy);
            Assert.Same(reset.ob, again.ob);

            // resettrig2 also reloads but keeps nothing: an object that DontDestroyOnLoad did not
            // keep is destroyed.
            player = Player();
            var kept = Thing("kept");
            Enter(Zone<resettrig2>(), player);
            Engine.Step(Frame);
            Assert.False(player);
            Assert.False(kept);
        }

        /// <summary>
        /// Holds the key for one Step, then releases it, so the next Hold gives a new key-down.
        /// </summary>
        static void Press(KeyCode key)
        {
            Engine.Hold(key);
            Engine.Step(Frame);
            Engine.Release(key);
        }

        [Fact]
        public void MusicOutlastsReloadsFollowsZeneMegyAndTogglesOnItsKeys()
        {
            // Adds zene while its object is inactive, so its Awake waits for SetActive(true), by
            // which time ob is set; music and AudioSource come only after that wake.
            zene Keeper()
            {
                var keeper = new GameObject("zene");
                keeper.SetActive(false);
                var box = keeper.AddComponent<zene>();
                box.ob = new GameObject("music");
                keeper.SetActive(true);
                box.ob.AddComponent<music>();
                box.ob.AddComponent<AudioSource>();
                return box;
            }
            var first = Keeper();
            var tune = first.ob.GetComponent<music>();
            Engine.Step(Frame);
            Assert.True(Playing(tune));

            // M stops the tune and sets zene.megy, which is expected back at false within 1.1 s.
            // Joystick button 3 restarts the tune, and megy is true again 1.1 s later.
            Press(KeyCode.M);
            Assert.False(Playing(tune));
            Assert.True(zene.megy);
            Run(1.1f);
            Assert.False(zene.megy);
            Press(KeyCode.JoystickButton3);
            Assert.True(Playing(tune));
            Run(1.1f);
            Assert.True(zene.megy);

            // Button 4 alone keeps the player; with 4 still held, adding 5 reloads the level.
            Engine.Hold(KeyCode.JoystickButton4);
            Engine.Step(Frame);
            Assert.True(player);
            Engine.Hold(KeyCode.JoystickButton5);
            Engine.Step(Frame);
            Assert.False(player);
            // The load destroys the first holder, but the music object survives. A holder built
            // again after the reload is expected to drop its own music object and leave the
            // surviving tune playing.
            Assert.False(first);
            Assert.True(tune);
            var again = Keeper();
            Engine.Step(Frame);
            Assert.False(again.ob);
            Assert.True(Playing(tune));

            Engine.Reset("map1");
            // megy is static and outlives Engine.Reset, so it is set here; with megy false, music
            // is expected to stop a source that was already playing.
            zene.megy = false;
            var silent = Zone<music>();
            silent.GetComponent<AudioSource>().Play();
            Engine.Step(Frame);
            Assert.False(Playing(silent));
        }
    }
}
