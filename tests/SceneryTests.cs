/*
 * Checks scenery zone scripts from the player's side. Each test builds zones and the objects they
 * point at, then sends trigger entries and exits from the player or a plain untagged box. It steps
 * the engine in 0.01 s frames and asserts which objects are shown, hidden or destroyed, and which
 * clips and sounds run. Assert.False on a GameObject uses Unity's bool conversion, so it means the
 * object is gone. Each timing is pinned by checks just before and just after its expected moment.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    // One-shot scenery, and showing and hiding.
    public class SceneryTests : Scene
    {
        // The animation, and the sound where there is one, start on the player's first entry only.
        void AssertOneShot<T>(bool withSound, bool anyCollider = false) where T : MonoBehaviour, new()
        {
            var zone = Zone<T>();
            // An untagged box enters first, so only a zone that answers any collider may start its
            // clip here.
            Enter(zone, Thing("box"));
            Engine.Step(Frame);
            Assert.Equal(anyCollider, Animating(zone));
            Enter(zone, player);
            Engine.Step(Frame);
            Assert.True(Animating(zone));
            Assert.Equal(withSound, Playing(zone));
            // The sound is stopped by hand so that the last check sees only a sound started by the
            // second entry.
            zone.GetComponent<AudioSource>().Stop();
            Leave(zone, player);
            // 1.1 s outlasts the default 1 s clip, so an animation running at the end can only
            // come from a new start.
            Run(1.1f);
            Enter(zone, player);
            Engine.Step(Frame);
            Assert.False(Animating(zone) || Playing(zone));
        }

        [Fact]
        public void OneShotSceneryPlaysOnTheFirstEntryOnly()
        {
            AssertOneShot<kockaferde>(true);
            AssertOneShot<platformelcsuszas>(true);
            AssertOneShot<rugdoso>(true);
            AssertOneShot<utolsoleesik>(true);
            AssertOneShot<felrelokotrigger>(true);
            // zoldszar and zoldszarelforog play no sound, and map4teglaoldalra also starts for the
            // box.
            AssertOneShot<zoldszar>(false);
            AssertOneShot<zoldszarelforog>(false);
            AssertOneShot<map4teglaoldalra>(false, anyCollider: true);
        }

        [Fact]
        public void SceneryActsWhileItsClipPlaysOrOnceItStops()
        {
            var fall = Zone<leesoszar>(clip: "leesoszar");
            fall.ob = Thing("ob");
            var gold = Zone<goldanim>(clip: "aranykockafel");
            gold.rend = Thing("cube").AddComponent<Renderer>();
            gold.mat2 = new Texture();
            var ground = Zone<foldleesik>(clip: "aranykockafel");
            ground.obj1 = Thing("ground");
            Engine.Step(Frame);
            // Without an entry nothing happens: a frame passes and both objects still exist.
            Assert.True(fall.ob && ground.obj1);
            Enter(fall, player);
            Enter(gold, player);
            Enter(ground, player);
            Engine.Step(Frame);
            Assert.True(Playing(fall) && Playing(gold) && Playing(ground));
            Assert.True(fall.ob);
            Assert.Null(gold.rend.material.mainTexture);
            // foldleesik destroys obj1 in the frame its clip starts, while the other two zones
            // wait.
            Assert.False(ground.obj1);
            // Once the 1 s clip has ended, leesoszar destroys its object and goldanim puts mat2 on
            // the renderer.
            Run(1.1f);
            Assert.False(fall.ob);
            Assert.Same(gold.mat2, gold.rend.material.mainTexture);
        }

        [Fact]
        public void ZonesShowAndHideTheirObjects()
        {
            var last = Zone<lasttrig>();
            last.obj1 = Hidden("a");
            last.obj3 = Hidden("c");
            var lastlast = Zone<lastlasttrig>();
            lastlast.obj2 = Hidden("d");
            lastlast.obj8 = Hidden("e");
            var shown = Zone<trigger>("trigger");
            shown.obj1 = Hidden("f");
            shown.obj2 = Hidden("g");
            shown.obj3 = Hidden("h");
            var kocka = Zone<triggerkocka>();
            kocka.obj1 = Hidden("i");
            var ketto = Zone<triggerkockaketto>();
            ketto.obj1 = Hidden("j");
            var flag = Zone<zaszlomegjelenes>();
            flag.ob = Thing("flagpole");
            flag.ob1 = Hidden("flag");
            var mark = Zone<magasfaljel>();
            mark.ob = Thing("mark");
            var wall = Zone<magasfal>();
            // The wall zone's ob is the mark zone's own object, and mark hides its ob when the
            // player enters it.
            wall.ob = mark.gameObject;
            wall.ob1 = Hidden("wall");
            var latch = Zone<toltet>();
            var gold = Zone<goldkockatrigger>();
            var set = Zone<kockaszettrig>();
            var box = Thing("box");

            Enter(ketto, box);
            Enter(wall, player);
            Engine.Step(Frame);
            // A box in triggerkockaketto and the player in magasfal show nothing by themselves.
            Assert.False(ketto.obj1.activeSelf || wall.ob1.activeSelf);
            Leave(ketto, box);
            Enter(shown, box);
            Engine.Step(Frame);
            Assert.False(ketto.obj1.activeSelf);
            // The trigger zone answers the box as well as the player and shows all three of its
            // objects.
            Assert.True(shown.obj1.activeSelf && shown.obj2.activeSelf && shown.obj3.activeSelf);
            Enter(ketto, box);
            foreach (Component zone in new Component[] { last, lastlast, kocka, flag, mark, latch, gold, set }) Enter(zone, player);
            Engine.Step(Frame);
            // The box's second entry into triggerkockaketto, after it has passed through trigger,
            // shows obj1 and starts the sound.
            Assert.True(ketto.obj1.activeSelf && Playing(ketto));
            Assert.True(last.obj1.activeSelf && last.obj3.activeSelf && lastlast.obj2.activeSelf && lastlast.obj8.activeSelf);
            Assert.True(kocka.obj1.activeSelf && Playing(kocka));
            Assert.True(!flag.ob.activeSelf && flag.ob1.activeSelf);
            // The player never left magasfal, yet its wall shows in the frame the player enters
            // magasfaljel.
            Assert.True(!mark.ob.activeSelf && wall.ob1.activeSelf);
            Assert.True(latch.trig && gold.trig && set.trig);

            kocka.GetComponent<AudioSource>().Stop();
            foreach (Component zone in new Component[] { kocka, latch, gold, set }) Leave(zone, player);
            Enter(kocka, player);
            Engine.Step(Frame);
            // triggerkocka does not sound again on a second entry.
            Assert.False(Playing(kocka));
            Assert.True(latch.trig);
            // On exit, goldkockatrigger and kockaszettrig clear trig, while toltet keeps it set.
            Assert.False(gold.trig || set.trig);
        }

        [Fact]
        public void TimedSwapsHappenAtTheirDelaysAndNotBefore()
        {
            var t1 = Zone<tegla1>();
            t1.obj1 = Thing("t1 old");
            t1.obj2 = Hidden("t1 new");
            var t2 = Zone<tegla2>();
            t2.obj1 = Thing("t2 old");
            t2.obj2 = Hidden("t2 new");
            var off = Zone<teglaoff>();
            off.obj1 = Thing("off old");
            off.obj2 = Hidden("off new");
            var cd = Zone<colliderdelete>();
            var cd2 = Zone<colliderdelete2>();
            cd.TriggerObject = Thing("collider");
            cd.HiddenObject = Thing("old");
            cd.RevealedObject = Hidden("new");
            cd2.TriggerObject = Thing("collider2");
            cd2.HiddenObject = Thing("old2");
            cd2.RevealedObject = Hidden("new2");
            var crumble = Thing("crumble").AddComponent<szetesikoff>();
            crumble.obj1 = Thing("ruin");
            foreach (Component zone in new Component[] { t1, t2, off, cd, cd2 }) Enter(zone, player);
            Engine.Step(Frame);
            // colliderdelete starts its sound at once and colliderdelete2 does not, but both hide
            // their trigger object straight away.
            Assert.True(Playing(off) && Playing(cd) && !Playing(cd2));
            Assert.False(cd.TriggerObject.activeSelf || cd2.TriggerObject.activeSelf);
            Assert.True(cd.HiddenObject.activeSelf && !cd.RevealedObject.activeSelf);

            // Times count from after the first frame, so each At check lands one frame later than
            // its label.
            float now = 0;
            void At(float time)
            {
                // Runs only the frames since the last check: At(0.12f) after At(0.02f) runs
                // round(0.10 / 0.01) = 10 frames.
                Run(time - now);
                now = time;
            }
            // Swapped holds only when the old object is hidden and its replacement is shown, so
            // false covers every other mix.
            void Swapped(GameObject old, GameObject replacement, bool swapped) => Assert.Equal(swapped, !old.activeSelf && replacement.activeSelf);
            At(0.02f);
            Swapped(cd.HiddenObject, cd.RevealedObject, true);
            // The trigger object is shown again and the player re-enters; it is still shown at
            // 0.12, so colliderdelete does not fire twice.
            cd.TriggerObject.SetActive(true);
            Leave(cd, player);
            Enter(cd, player);
            At(0.12f);
            Assert.True(cd.TriggerObject.activeSelf);
            Swapped(off.obj1, off.obj2, false);
            // teglaoff swaps between 0.12 and 0.16 s.
            At(0.16f);
            Swapped(off.obj1, off.obj2, true);
            At(0.23f);
            Swapped(cd2.HiddenObject, cd2.RevealedObject, false);
            // colliderdelete2 swaps between 0.23 and 0.27 s, and its sound is playing by then.
            At(0.27f);
            Swapped(cd2.HiddenObject, cd2.RevealedObject, true);
            Assert.True(Playing(cd2));
            At(0.98f);
            Assert.False(t2.obj2.activeSelf);
            // tegla2 shows obj2 near 1 s and hides obj1 between 1.68 and 1.72 s.
            At(1.02f);
            Assert.True(t2.obj2.activeSelf && t2.obj1.activeSelf);
            At(1.68f);
            Assert.True(t2.obj1.activeSelf);
            At(1.72f);
            Assert.False(t2.obj1.activeSelf);
            At(1.98f);
            Assert.True(t1.obj1.activeSelf);
            // tegla1 hides both objects near 2 s and shows obj2 by 2.12 s.
            At(2.02f);
            Assert.False(t1.obj1.activeSelf || t1.obj2.activeSelf);
            At(2.12f);
            Assert.True(t1.obj2.activeSelf);
            At(4.98f);
            Assert.True(crumble.obj1);
            // szetesikoff is never entered and has no sound or clip, yet it destroys obj1 near 5
            // s, so it acts on time alone.
            At(5.02f);
            Assert.False(crumble.obj1);
        }
    }
}
