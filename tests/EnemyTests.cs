/*
 * Drives the patrolling-enemy and boss scripts through the stub engine: each test wires the
 * scripts' fields, fires trigger entries, steps frames and then checks positions, angles, active
 * flags, textures and the time scale. Patrol and Arena build the shared layouts into fields that
 * the tests read afterwards. Patrol links two turn markers to each other, a mover with a body and
 * a collider, a killer zone tied to the mover, and an enemy that holds the mover, the killer and a
 * corpse. Arena connects the boss's hit points to six health renderers, five hidden balls and the
 * parts that break.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    // The patrolling enemy and the boss fight.
    public class EnemyTests : Scene
    {
        enemymove move;
        enemy body;
        killerenemy killer;

        void Patrol()
        {
            var left = Zone<enemytrigger1>("left");
            var right = Zone<enemytrigger2>("right");
            // Each marker's obj1 points at the other marker.
            left.obj1 = right.gameObject;
            right.obj1 = left.gameObject;
            var mover = Thing("mover", "enemy");
            mover.AddComponent<Rigidbody>();
            mover.AddComponent<SphereCollider>();
            move = mover.AddComponent<enemymove>();
            move.obj1 = left.gameObject;
            move.obj2 = right.gameObject;
            killer = Zone<killerenemy>("killer");
            killer.obj1 = mover;
            body = Zone<enemy>(clip: "enemydie");
            body.MoverObject = mover;
            body.KillerObject = killer.gameObject;
            body.CorpseObject = Thing("corpse");
        }

        [Fact]
        public void EnemyPatrolsTurnsAtItsMarkersAndDiesWhenStomped()
        {
            Patrol();
            var eyes = Thing("eyes").AddComponent<enemysee>();
            eyes.obj1 = move.gameObject;
            // Expected after one second: the mover is 2 units further toward -x, the eyes face 90
            // degrees, and the killer sits on the mover's position.
            var x = move.transform.position.x;
            Run(1);
            Assert.Equal(x - 2, move.transform.position.x, 3);
            Assert.Equal(90, eyes.transform.eulerAngles.y);
            Assert.Equal(move.transform.position, killer.transform.position);

            // The player entering a marker is expected to change nothing; only the mover entering
            // a marker turns it.
            Enter(move.obj2.GetComponent<enemytrigger2>(), player);
            // Enter, one frame, then Leave, so the marker sees the mover both arrive and go.
            Enter(move.obj1.GetComponent<enemytrigger1>(), move.gameObject);
            Engine.Step(Frame);
            Leave(move.obj1.GetComponent<enemytrigger1>(), move.gameObject);
            x = move.transform.position.x;
            Run(1);
            Assert.Equal(x + 2, move.transform.position.x, 3);
            Assert.Equal(-90, eyes.transform.eulerAngles.y);
            Enter(move.obj2.GetComponent<enemytrigger2>(), move.gameObject);
            Engine.Step(Frame);
            Leave(move.obj2.GetComponent<enemytrigger2>(), move.gameObject);
            // irany is expected to be back at 0 once the mover has reached the other marker.
            Assert.Equal(0, move.irany);

            // The stomp: the player enters the mover itself.
            Enter(move, player);
            Engine.Step(Frame);
            x = move.transform.position.x;
            // Removed components test false through the implicit bool, because Destroy marks them
            // at once.
            Assert.False(move.GetComponent<Rigidbody>() || move.GetComponent<SphereCollider>());
            Assert.True(Animating(body) && Playing(body));
            // Touching the killer after the stomp must not kill: the mover stays put and the time
            // scale stays 1. The corpse is still there at 3.9 s and gone by 4.1 s.
            Enter(killer, player);
            Run(3.9f);
            Assert.Equal(x, move.transform.position.x);
            Assert.Equal(1, Time.timeScale);
            Assert.True(body.CorpseObject);
            Run(0.2f);
            Assert.False(body.CorpseObject);
        }

        [Fact]
        public void TouchingTheLivingEnemysKillerStopsItAndKillsThePlayer()
        {
            Patrol();
            // One frame first, so every script has had Start before the touch.
            Engine.Step(Frame);
            Enter(killer, player);
            AssertKills(0.1f, 0.4f);
            // irany is expected to be 3 after the living enemy's killer has been touched.
            Assert.Equal(3, move.irany);
        }

        bosshp hp;
        bossforog boss;
        Renderer[] health;
        GameObject[] golyok;

        void Arena()
        {
            hp = Thing("HP").AddComponent<bosshp>();
            hp.target = Thing("target").transform;
            hp.target.position = new Vector3(0, 0, 10);
            hp.DamagedTexture = new Texture();
            // health[0] to health[5] are HealthRenderer1 to HealthRenderer6, in that order.
            health = Enumerable.Range(1, 6).Select(i => Thing("health" + i).AddComponent<Renderer>()).ToArray();
            (hp.HealthRenderer1, hp.HealthRenderer2, hp.HealthRenderer3, hp.HealthRenderer4, hp.HealthRenderer5, hp.HealthRenderer6) =
                (health[0], health[1], health[2], health[3], health[4], health[5]);
            golyok = Enumerable.Range(1, 5).Select(i => Hidden("golyo" + i)).ToArray();
            (hp.golyo1, hp.golyo2, hp.golyo3, hp.golyo4, hp.golyo5) = (golyok[0], golyok[1], golyok[2], golyok[3], golyok[4]);
            (hp.FallingPart, hp.IntactPart, hp.ExplosionOne, hp.ExplosionTwo) = (Thing("falling"), Thing("intact"), Hidden("boom1"), Hidden("boom2"));
            (hp.Bar1, hp.Bar2, hp.Bar3, hp.Bar4) = (Thing("bar1"), Thing("bar2"), Thing("bar3"), Thing("bar4"));
            boss = Thing("enemy").AddComponent<bossforog>();
        }

        [Fact]
        public void BossFightFromTheButtonsToTheLastHitPoint()
        {
            Arena();
            var minion = Zone<bossminion>();
            minion.Minion = Thing("minion");
            var one = Zone<gomb1>("gomb1");
            var two = Zone<gomb2>("gomb2");
            one.rend = Thing("light1").AddComponent<Renderer>();
            two.rend = Thing("light2").AddComponent<Renderer>();
            (one.mat1, one.mat2, two.mat1, two.mat2, two.mat3) = (new Texture(), new Texture(), new Texture(), new Texture(), new Texture());
            var bricks = Enumerable.Range(0, 6).Select(i => Zone<teglaoff2>("brick" + i)).ToArray();
            foreach (var brick in bricks)
                (brick.obj1, brick.obj2, brick.obj3, brick.obj4) = (Thing("wall"), Hidden("broken"), Thing("shot"), Hidden("extra"));

            // Pressing gomb2 first is expected to do nothing except show mat1. After gomb1 shows
            // mat2, a second gomb2 press sets lo and shows mat3.
            Enter(two, player);
            Engine.Step(Frame);
            Assert.False(two.lo);
            Assert.Same(two.mat1, two.rend.material.mainTexture);
            Enter(one, player);
            Engine.Step(Frame);
            Assert.Same(one.mat2, one.rend.material.mainTexture);
            Enter(two, player);
            Engine.Step(Frame);
            Assert.True(two.lo);
            Assert.Same(two.mat3, two.rend.material.mainTexture);
            // For about half a second both buttons stay pressed and the brick's shot object falls.
            // By 0.55 s both have released, while lo stays set.
            var y = bricks[0].obj3.transform.position.y;
            Run(0.45f);
            Assert.True(one.benyomva && two.benyomva);
            Assert.True(bricks[0].obj3.transform.position.y < y);
            Run(0.1f);
            Assert.False(one.benyomva || two.benyomva);
            Assert.True(two.lo);

            var shot = Thing("projectile", "enemy");
            // Expected boss spin speed after each hit: 70 after the first, then 90.
            var speeds = new[] { 70, 90, 90, 90, 90, 90 };
            for (var hit = 0; hit < 6; hit++)
            {
                // Each hit enters the next brick and enters the previous one again; that repeat
                // entry must not cost another hit point.
                Enter(bricks[hit], shot);
                if (hit > 0) Enter(bricks[hit - 1], shot);
                Engine.Step(Frame);
                Engine.Step(Frame);
                // Hit points left after this hit: hit 0 leaves 5, and hit 5 leaves 0.
                var left = 5 - hit;
                Assert.False(two.lo);
                Assert.Equal(left, hp.Hitpoints);
                Assert.Equal(speeds[hit], boss.RotationSpeed);
                // Only the hit that leaves 3 shows that brick's obj4.
                Assert.Equal(left == 3, bricks[hit].obj4.activeSelf);
                // With left 4, health[4] gets the damaged texture, golyok[1] shows, and health[3]
                // still has no texture.
                Assert.Same(hp.DamagedTexture, health[left].material.mainTexture);
                if (left > 0) Assert.True(golyok[5 - left].activeSelf && health[left - 1].material.mainTexture == null);
                // Minion speed follows hit points: 10 while more than 2 remain, 15 at 2, and 20 at
                // 1 or 0.
                Assert.Equal(left > 2 ? 10 : left == 2 ? 15 : 20, minion.Speed);
                Assert.True(bricks[hit].obj1.activeSelf);
                // The brick's wall stays up until 0.15 s later, when it hides and the broken piece
                // shows.
                Run(0.15f);
                Assert.True(!bricks[hit].obj1.activeSelf && bricks[hit].obj2.activeSelf);
            }
            // After the sixth hit the explosions show and the intact part and bars hide; over the
            // next second the boss stops turning and the falling part drops 20 units.
            Assert.True(hp.ExplosionOne.activeSelf && hp.ExplosionTwo.activeSelf);
            Assert.False(hp.IntactPart.activeSelf || hp.Bar1.activeSelf || hp.Bar4.activeSelf);
            var angle = boss.transform.eulerAngles.y;
            var falling = hp.FallingPart.transform.position.y;
            Run(1);
            Assert.Equal(angle, boss.transform.eulerAngles.y);
            Assert.Equal(falling - 20, hp.FallingPart.transform.position.y, 3);
        }

        [Fact]
        public void BossSpinsAndItsMinionBouncesSpeedsUpOnceAtTwoAndOneAndKills()
        {
            Arena();
            var minion = Zone<bossminion>();
            minion.Minion = Thing("minion");
            float top = 0, bottom = 0;
            // Records the minion's highest and lowest y over 800 frames, during which the boss is
            // expected to turn 400 degrees.
            for (var i = 0; i < 800; i++)
            {
                Engine.Step(Frame);
                top = System.Math.Max(top, minion.Minion.transform.position.y);
                bottom = System.Math.Min(bottom, minion.Minion.transform.position.y);
            }
            Assert.InRange(top, 15.73f, 15.9f);
            Assert.InRange(bottom, -20.2f, -20.05f);
            Assert.Equal(8 * 50, boss.transform.eulerAngles.y, 1);
            Assert.Equal(10, minion.Speed);
            // Setting Hitpoints directly, with no hit, is enough for the minion to take the new
            // speed within half a second.
            hp.Hitpoints = 2;
            Run(0.5f);
            Assert.Equal(15, minion.Speed);
            hp.Hitpoints = 1;
            Run(0.5f);
            Assert.Equal(20, minion.Speed);
            Enter(minion, player);
            AssertKills(0.2f, 1);
        }
    }
}
