using UnityEngine;
using Xunit;

namespace Tests
{
    // Jobs 1 to 8: level exits, title and menu, deaths, traps, slow motion, checkpoints, resets, music.
    public class LevelFlowTests : Scene
    {
        void AssertExit<T>(string scene) where T : MonoBehaviour, new()
        {
            Engine.Reset("map1");
            var exit = Zone<T>();
            Enter(exit, Thing("box"));
            Engine.Step(Frame);
            Assert.Equal("map1", Application.loadedLevelName);
            var player = Player();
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
    }
}
