/*
 * Drives the BattleData room singleton through Scene and EngineLoop frames. The tests check how
 * queued room messages become Player and ItemCube objects, how removal and clearing destroy them,
 * and how the offline AI picks, chases and attacks targets. Room, scene, AI list and user are
 * static and shared, so each test starts with Reset. Destruction is asserted only after
 * Scene.Frames, because Destroy takes effect at the end of a frame. Every handler added to
 * GameEventObserver is removed in a finally block, so later tests do not see it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.braleza.proto;
using DataConfig;
using GameEvent;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BattleTests
    {
        private static BattleData Room { get { return BattleData.Instance; } }

        private static void Reset(long uid, bool offline = false)
        {
            Scene.Clear();
            Room.Clear();
            Room.IsOfflineMode = offline;
            AIController.PlayerList.Clear();
            // The hero whose uid matches this one is the local player: it gets the Player tag and
            // the AudioListener, and offline it gets no AIController.
            UserData.Instance.user = new User { uid = uid };
        }

        /// <summary>
        /// The defaults give a level-1 hero of type 1001 at full health in camp 0. Camp 0 matters
        /// because getNearEnemy does not skip teammates in team 0.
        /// </summary>
        private static RoomPlayer Hero(long uid, float x, float z, int heroId = 1001, int camp = 0, float leftHp = 100)
        {
            return new RoomPlayer { uid = uid, nickname = "p" + uid, heroId = heroId, lv = 1, hp = 100, leftHp = leftHp, posX = x, posZ = z, camp = camp };
        }

        private static void Join(params RoomPlayer[] players)
        {
            foreach (RoomPlayer p in players)
            {
                Room.AddPlayer(p);
            }
            // AddPlayer only queues a message; the heroes exist once CheckCreatePlayer has run.
            Room.CheckCreatePlayer();
        }

        private static List<ItemCube> Cubes(int id)
        {
            // Destroyed GameObjects are unregistered from EngineLoop.GameObjects, so a removed
            // cube drops out of this list after a frame.
            return EngineLoop.GameObjects.Select(go => go.GetComponent<ItemCube>()).Where(c => c != null && c.item.id == id).ToList();
        }

        private static void Near(Vector3 expected, Vector3 actual)
        {
            // The failure message prints the actual coordinates.
            Assert.True(Vector3.Distance(expected, actual) < 1e-3f, actual.x + "," + actual.y + "," + actual.z);
        }

        private static int Attacks(Player p) { return p.getMilitaryManager(null).attackAnimCount; }

        private static RoleSkill Effect(Player owner, int skillId)
        {
            // Builds an effect the way the tests need it: a root at the owner's position and a
            // child trigger with a trigger collider of radius 1 and a WeaponHit. The RoleSkill
            // sits on the root. TrigerObject is set before UpdateByConfig because the config
            // scales that trigger.
            GameObject go = new GameObject("effect");
            go.transform.position = owner.transform.position;
            GameObject trigger = new GameObject("trigger");
            trigger.transform.SetParent(go.transform);
            Collider c = trigger.AddComponent<Collider>();
            c.isTrigger = true;
            c.radius = 1;
            trigger.AddComponent<WeaponHit>();
            // AddComponent runs Awake at once, so RoleSkill's Awake sees no TrigerObject, owner or
            // config; those are set on the lines below.
            RoleSkill skill = go.AddComponent<RoleSkill>();
            skill.TrigerObject = trigger;
            skill.setOwner(owner);
            skill.UpdateByConfig(skillId);
            return skill;
        }

        [Fact]
        public void OnlineMessagesBecomeHeroesOnceOnTheNextCheck()
        {
            Reset(7);
            List<Player> created = new List<Player>();
            // Records the created players in the order PlayerCreated fires.
            GameEventHandler onCreated = a => created.Add(((PlayerArgs)a).ThePlayer);
            GameEventObserver.PlayerCreated += onCreated;
            try
            {
                RoomPlayer me = Hero(7, 1.5f, -2f, 1002, camp: 2, leftHp: 80);
                me.lv = 3;
                me.hp = 120;
                me.exp = 40;
                me.skillIds.AddRange(new[] { 3001, 3004 });
                me.lvs.AddRange(new[] { 1, 2 });
                me.compSkill = new CompSkill { pierceWall = true, power = 90, skillCost = 20 };
                Room.AddPlayer(me);
                Room.AddPlayer(Hero(8, 4, 4, camp: 1));
                // Only queued so far, so there is no hero for uid 7 yet.
                Assert.Null(Room.getPlayer(7));

                Room.CheckCreatePlayer();

                Player p = Room.getPlayer(7);
                Player other = Room.getPlayer(8);
                // The message's posX and posZ become world x and z, and heroes are placed at
                // height 0.1.
                Near(new Vector3(1.5f, 0.1f, -2f), p.transform.position);
                Assert.Equal(7, p.getPlayerId());
                Assert.Equal("p7", p.gameObject.name);
                Assert.Equal(1002, p.heroVo.heroId);
                Assert.Equal(3, p.heroVo.level);
                // The message's hp becomes totalHp and its leftHp the current hp, so 120 and 80
                // here.
                Assert.Equal(120f, p.heroVo.totalHp);
                Assert.Equal(80f, p.heroVo.hp);
                Assert.Equal(40, p.heroVo.exp);
                Assert.Equal(2, p.TeamId);
                Assert.Equal(new[] { 3001, 3004 }, p.skillIds);
                Assert.Equal(new[] { 1, 2 }, p.lvs);
                Assert.True(p.getCompSkill().pierceWall);
                // compSkill.power arrives as powerMax.
                Assert.Equal(90, p.getCompSkill().powerMax);
                Assert.False(p.IsDead);
                Assert.Equal("Player", p.tag);
                Assert.NotNull(p.GetComponent<AudioListener>());
                // The local player's camp is copied to UserData.team_camp_type.
                Assert.Equal(2, UserData.Instance.team_camp_type);
                Assert.Equal("OtherPlayer", other.tag);
                Assert.Null(other.GetComponent<AudioListener>());
                // Online, no hero gets an AIController; the offline tests below show the other
                // case.
                Assert.Null(other.GetComponent<AIController>());
                Assert.Equal(new[] { p, other }, created);

                // A second message for a uid that already has a hero creates nothing: the same
                // Player stays, PlayerCreated does not fire again, and only two Player objects
                // exist.
                Room.AddPlayer(Hero(7, 9, 9));
                Room.CheckCreatePlayer();

                Assert.Same(p, Room.getPlayer(7));
                Assert.Equal(2, created.Count);
                Assert.Equal(2, EngineLoop.GameObjects.Count(go => go.GetComponent<Player>() != null));
            }
            finally
            {
                GameEventObserver.PlayerCreated -= onCreated;
            }
        }

        [Fact]
        public void HeroWithoutHpEntersDeadAndBoxesAreCreated()
        {
            Reset(1);
            // A hero sent with leftHp 0 is created already dead. Buff and skill boxes also become
            // Player objects, keep their uid and roleType, and sit at height 0.1.
            Join(Hero(5, 0, 0, leftHp: 0),
                new RoomPlayer { uid = 20, roleType = RoleType.BuffBox, posX = 2, posZ = 3 },
                new RoomPlayer { uid = 21, roleType = RoleType.SKillBox, posX = -1, posZ = 1 });

            Assert.True(Room.getPlayer(5).IsDead);
            Player buff = Room.getPlayer(20);
            Player skill = Room.getPlayer(21);
            Assert.Equal(RoleType.BuffBox, buff.roleType);
            Assert.Equal(20, buff.getPlayerId());
            Near(new Vector3(2, 0.1f, 3), buff.transform.position);
            Assert.Equal(RoleType.SKillBox, skill.roleType);
            Near(new Vector3(-1, 0.1f, 1), skill.transform.position);
        }

        [Fact]
        public void ItemsAppearUnderTheParentWithTheirIconAndRemoveItemRemovesOne()
        {
            Reset(1);
            // The parent is deliberately offset from the origin.
            GameObject parent = new GameObject("Items");
            parent.transform.position = new Vector3(10, 0, 10);
            Room.AddCacheItem(new Item { id = 2, posX = 3, posZ = 5, itemType = ItemType.Buffer });
            Room.AddCacheItem(new Item { id = 3001, posX = -4, posZ = 1, itemType = ItemType.Skill });
            Assert.Empty(Cubes(2));

            Room.CheckCreateItem(parent);

            ItemCube buff = Cubes(2).Single();
            ItemCube skill = Cubes(3001).Single();
            Assert.Same(parent.transform, buff.transform.parent);
            // Although the parent sits at (10, 0, 10), the cube's world position is the item's own
            // (3, 0.2, 5). The item position is therefore applied as a world position, at height
            // 0.2.
            Near(new Vector3(3, 0.2f, 5), buff.transform.position);
            Near(new Vector3(-4, 0.2f, 1), skill.transform.position);
            // The icon sprite is named after the item type and id, for example buff_2 and
            // skill_3001. Skill icons are shrunk to 0.4 by 0.4.
            Assert.Equal("buff_2", buff.BufImage.sprite.name);
            Assert.Equal("skill_3001", skill.BufImage.sprite.name);
            Near(new Vector3(0.4f, 0.4f, 1), skill.BufImage.transform.localScale);

            // RemoveItem matches by id and position. The cube compares equal to null only after a
            // frame, because Destroy acts at the frame's end.
            Assert.True(Room.RemoveItem(2, 3, 5));
            Scene.Frames(1);

            Assert.True(buff == null);
            Assert.False(skill == null);
        }

        [Fact]
        public void NewItemAtTheSamePlaceAndIdReplacesTheOldOne()
        {
            Reset(1);
            GameObject parent = new GameObject("Items");
            Room.AddCacheItem(new Item { id = 2, posX = 3, posZ = 5, itemType = ItemType.Buffer });
            // A different id at the same place does not clash with id 2.
            Room.AddCacheItem(new Item { id = 1, posX = 3, posZ = 5, itemType = ItemType.Buffer });
            Room.CheckCreateItem(parent);
            ItemCube old = Cubes(2).Single();
            ItemCube neighbour = Cubes(1).Single();

            // The same id at the same place again: the old cube is destroyed and a fresh one takes
            // its place. The neighbour with id 1 is left alone.
            Room.AddCacheItem(new Item { id = 2, posX = 3, posZ = 5, itemType = ItemType.Buffer });
            Room.CheckCreateItem(parent);
            Scene.Frames(1);

            Assert.True(old == null);
            ItemCube fresh = Cubes(2).Single();
            Assert.False(neighbour == null);
            // RemoveItem now finds and removes the fresh cube.
            Assert.True(Room.RemoveItem(2, 3, 5));
            Scene.Frames(1);
            Assert.True(fresh == null);
        }

        [Fact]
        public void RemoveHeroDispatchesCleansAndDestroysAfterItsDelay()
        {
            Reset(1);
            RoomPlayer msg = Hero(5, 0, 0);
            // halo 2 and footprint 3 show up as GameObjects named halo_2 and footprint_3.
            msg.halo = 2;
            msg.footprint = 3;
            Join(msg);
            Player p = Room.getPlayer(5);
            GameObject halo = EngineLoop.GameObjects.Single(go => go.name == "halo_2");
            GameObject footprint = EngineLoop.GameObjects.Single(go => go.name == "footprint_3");
            List<Player> destroyed = new List<Player>();
            GameEventHandler onDestroy = a => destroyed.Add(((PlayerArgs)a).ThePlayer);
            GameEventObserver.PlayerDestroy += onDestroy;
            try
            {
                Room.RemoveHero(5, 1f);
                // Removing the same uid a second time does nothing more, so PlayerDestroy fires
                // once. The hero leaves the room's table at once, before its object is destroyed.
                Room.RemoveHero(5, 1f);

                Assert.Equal(new[] { p }, destroyed);
                Assert.Null(Room.getPlayer(5));
                // After one 0.5 s frame the halo and footprint are gone while the hero waits out
                // its 1 s delay. Adding 0.6 s brings the total to 1.1 s, past that delay.
                Scene.Frames(1, 0.5f);
                Assert.True(halo == null);
                Assert.True(footprint == null);
                Assert.False(p == null);
                Scene.Frames(1, 0.6f);
                Assert.True(p == null);
            }
            finally
            {
                GameEventObserver.PlayerDestroy -= onDestroy;
            }
        }

        [Fact]
        public void NearEnemyIsTheNearestLiveVisibleFighterInsideTheRadius()
        {
            Reset(1);
            // Seen from hero 1 at the origin: hero 2 at distance 1 is dead, and hero 3 at 1.2 will
            // be hidden in grass. The buff box at about 0.71 is no fighter. That leaves hero 6 at
            // 2 as the nearest; hero 5 is at 3 and hero 7 at 9.
            Join(Hero(1, 0, 0), Hero(2, 1, 0, leftHp: 0), Hero(3, 0, 1.2f),
                new RoomPlayer { uid = 4, roleType = RoleType.BuffBox, posX = 0.5f, posZ = 0.5f },
                Hero(5, 0, 3), Hero(6, 2, 0), Hero(7, 9, 0));
            Room.getPlayer(3).IsInGrass = true;
            Player found = null;

            Assert.True(Room.getNearEnemy(5, Room.getPlayer(1), p => found = p));
            Assert.Same(Room.getPlayer(6), found);
            // With a radius of 2, hero 6 at exactly distance 2 is not found, so nothing is inside
            // the radius.
            Assert.False(Room.getNearEnemy(2, Room.getPlayer(1), p => found = p));
        }

        [Fact]
        public void NearEnemySkipsTeammatesExceptInTeamZero()
        {
            Reset(1);
            // Hero 2 at distance 1 shares camp 1 with hero 1 and is skipped, so hero 3 of camp 2
            // at distance 3 is found. Heroes 4 and 5 are both in camp 0, yet 5 is found from 4 at
            // distance 1.
            Join(Hero(1, 0, 0, camp: 1), Hero(2, 1, 0, camp: 1), Hero(3, 3, 0, camp: 2),
                Hero(4, 20, 0), Hero(5, 21, 0));
            Player found = null;

            Assert.True(Room.getNearEnemy(5, Room.getPlayer(1), p => found = p));
            Assert.Same(Room.getPlayer(3), found);
            Assert.True(Room.getNearEnemy(5, Room.getPlayer(4), p => found = p));
            Assert.Same(Room.getPlayer(5), found);
        }

        [Fact]
        public void ClearEmptiesTheRoom()
        {
            Reset(1);
            Join(Hero(1, 0, 0), Hero(2, 3, 0));
            // Hero 3 and the item with id 1 are only queued when Clear runs. They are never
            // created afterwards, which shows Clear also empties the queues.
            Room.AddPlayer(Hero(3, 5, 0));
            Room.AddCacheItem(new Item { id = 2, posX = 3, posZ = 5, itemType = ItemType.Buffer });
            Room.CheckCreateItem(new GameObject("Items"));
            Room.AddCacheItem(new Item { id = 1, posX = 1, posZ = 1, itemType = ItemType.Buffer });
            Player hero = Room.getPlayer(2);
            ItemCube cube = Cubes(2).Single();
            Room.killCount = 4;

            // Clear destroys the existing hero and cube, forgets the item position for hasItem,
            // and resets killCount to 0.
            Room.Clear();
            Room.CheckCreatePlayer();
            Room.CheckCreateItem(new GameObject("Items2"));
            Scene.Frames(1);

            Assert.Null(Room.getPlayer(1));
            Assert.Null(Room.getPlayer(3));
            Assert.True(hero == null);
            Assert.True(cube == null);
            Assert.False(Room.hasItem(2, 3, 5));
            Assert.Empty(Cubes(1));
            Assert.Equal(0, Room.killCount);
        }

        [Fact]
        public void OfflineOthersGetAnAiAndTableSkillsAndTheLocalPlayerLevelsUp()
        {
            Reset(1, offline: true);
            Join(Hero(1, 0, 0, 1001), Hero(2, 20, 0, 1002));
            Player me = Room.getPlayer(1);
            Player ai = Room.getPlayer(2);

            Assert.Null(me.GetComponent<AIController>());
            // With a message lv of 1, the local player comes out at level 2. Its costExp is the
            // exp of Level row 2, while the AI hero's costExp comes from row 1.
            Assert.Equal(2, me.heroVo.level);
            Assert.Equal(Level.getData(2).exp, me.heroVo.costExp);
            Assert.Equal(3001, me.skillIds[0]);
            Assert.Equal(new[] { 1, 1 }, me.lvs);
            Assert.NotNull(ai.GetComponent<AIController>());
            Assert.Equal(Level.getData(1).exp, ai.heroVo.costExp);
            Assert.Contains(3002, ai.skillIds);
            Assert.Equal(2, ai.lvs.Sum());
            // Right after creation the list holds only the local player; the AI hero joins it
            // after one frame.
            Assert.Equal(new[] { me }, AIController.PlayerList);

            Scene.Frames(1);

            Assert.Equal(new[] { me, ai }, AIController.PlayerList);
        }

        [Fact]
        public void OfflineHeroesTakeThePowerOfTheirOwnHeroRowOnceTheLocalUserIsAboveLevelOne()
        {
            Reset(1, offline: true);
            RoomPlayer local = Hero(1, 0, 0, 1002);
            // With the local user at lv 2, every hero gets powerMax from the power column of its
            // own Hero row and skillPower from its skillcost column.
            local.lv = 2;
            Join(local, Hero(2, 20, 0, 1003), Hero(3, -20, 0, 1001));

            foreach (Player p in new[] { Room.getPlayer(1), Room.getPlayer(2), Room.getPlayer(3) })
            {
                Hero row = DataConfig.Hero.getData(p.heroVo.heroId);
                Assert.Equal(row.power, p.getCompSkill().powerMax);
                Assert.Equal(row.skillcost, p.getCompSkill().skillPower);
            }
        }

        [Fact]
        public void AiAttacksTheNearestVisibleFighterAndChasesItOutOfRange()
        {
            Reset(1, offline: true);
            // AI hero 2 at x 3 has the local player at distance 3 and hero 3 at 4.5. Hero 4 at
            // distance 1 is hidden in grass, so the nearest visible fighter is the local player.
            Join(Hero(1, 0, 0), Hero(2, 3, 0), Hero(3, 7.5f, 0), Hero(4, 3, 1));
            Player me = Room.getPlayer(1);
            Player ai = Room.getPlayer(2);
            Room.getPlayer(4).IsInGrass = true;

            Scene.Frames(3);

            Assert.Same(me, ai.CurrentTarget);
            Assert.Equal(1, Attacks(ai));

            // The target moves to distance 6 and hero 3 is hidden too. The AI keeps the same
            // target, sets the agent destination to it and walks toward it, moving below x 2.5.
            me.transform.position = new Vector3(-3, 0.1f, 0);
            Room.getPlayer(3).IsInGrass = true;
            Scene.Frames(3);

            Assert.Same(me, ai.CurrentTarget);
            Near(me.transform.position, ai.GetComponent<UnityEngine.AI.NavMeshAgent>().destination);
            Assert.True(ai.transform.position.x < 2.5f);

            // The target walks on to new points; each time the AI arrives, it follows into attack range.
            foreach (Vector3 next in new[] { new Vector3(-4, 0.1f, 3), new Vector3(-12, 0.1f, 10), new Vector3(-20, 0.1f, 4) })
            {
                me.transform.position = next;
                float nearest = float.MaxValue;
                for (int frame = 0; frame < 60; frame++)
                {
                    Scene.Frames(1);
                    nearest = System.Math.Min(nearest, Vector3.Distance(next, ai.transform.position));
                }
                // Within 60 frames of each move, the AI comes closer than 5 to the new point.
                Assert.True(nearest < 5, "nearest " + nearest);
            }
        }

        [Fact]
        public void WallBlocksTheAttackUnlessTheSkillPiercesWalls()
        {
            Reset(1, offline: true);
            Join(Hero(1, 0, 0), Hero(2, 4, 0));
            Player ai = Room.getPlayer(2);
            GameObject wall = new GameObject("wall");
            wall.tag = "Wall";
            // The wall lies on the line from the AI at x 4 to the local player at x 0. It carries
            // the default collider radius of 0.5.
            wall.transform.position = new Vector3(2, 0.5f, 0);
            wall.AddComponent<Collider>();

            Scene.Frames(3);

            // The AI does not attack through the wall and instead walks closer.
            Assert.Equal(0, Attacks(ai));
            Assert.True(ai.transform.position.x < 4);

            // Once the skill pierces walls, a single frame is enough for one attack.
            ai.getCompSkill().pierceWall = true;
            Scene.Frames(1);

            Assert.Equal(1, Attacks(ai));
        }

        [Fact]
        public void AiWandersWhenNobodyIsNear()
        {
            Reset(1, offline: true);
            // The only other hero is 60 away, so there is nobody to target.
            Join(Hero(1, 0, 0), Hero(2, 60, 0));
            Player ai = Room.getPlayer(2);
            AIController brain = ai.GetComponent<AIController>();

            // Over 20 s the AI keeps picking new wander points as it arrives at each.
            Vector3 pick = brain.CurrRandomPos;
            int lastPickFrame = 0;
            for (int frame = 1; frame <= 200; frame++)
            {
                float before = Vector3.Distance(pick, ai.transform.position);
                Scene.Frames(1);
                if (brain.CurrRandomPos != pick)
                {
                    pick = brain.CurrRandomPos;
                    lastPickFrame = frame;
                }
                else if (before > AIController.StopDist)
                {
                    // A wander point beyond the stopping distance is walked toward, frame by frame.
                    Assert.True(Vector3.Distance(pick, ai.transform.position) < before, "no step toward the wander point at frame " + frame);
                }
            }

            // A new wander point still comes after frame 180, so the AI keeps picking points for
            // the whole run. It never targets or attacks anyone, and the agent heads for the
            // current point.
            Assert.True(lastPickFrame > 180, "last new wander point at frame " + lastPickFrame);
            Assert.Null(ai.CurrentTarget);
            Assert.Equal(0, Attacks(ai));
            Near(brain.CurrRandomPos, ai.GetComponent<UnityEngine.AI.NavMeshAgent>().destination);
        }

        [Fact]
        public void AiDropsADeadTargetWhenNobodyElseIsNear()
        {
            Reset(1, offline: true);
            // The AI at the origin is nearest to hero 3 at distance 3; the local player is 40
            // away.
            Join(Hero(1, 40, 0), Hero(2, 0, 0), Hero(3, 3, 0));
            Player me = Room.getPlayer(1);
            Player ai = Room.getPlayer(2);
            Player other = Room.getPlayer(3);
            Scene.Frames(3);
            Assert.Same(other, ai.CurrentTarget);

            // Once the target is dead and nobody else is near, the target becomes null.
            other.setDead();
            Scene.Frames(3);
            Assert.Null(ai.CurrentTarget);

            // The local player stays in the list when it dies.
            me.transform.position = ai.transform.position + new Vector3(-2, 0, 0);
            Scene.Frames(3);
            Assert.Same(me, ai.CurrentTarget);
            me.setDead();
            Scene.Frames(3);
            Assert.Null(ai.CurrentTarget);
        }

        [Fact]
        public void DeadAiLeavesTheListLosesItsHeadBarAndLeavesTheRoom()
        {
            Reset(1, offline: true);
            // A HeroUIController in the scene gives each hero a HeadBar child.
            new GameObject("HUD").AddComponent<HeroUIController>();
            Join(Hero(1, 0, 0), Hero(2, 30, 0));
            Player ai = Room.getPlayer(2);
            GameObject bar = EngineLoop.GameObjects.Single(go => go.name == "HeadBar" && go.transform.parent == ai.transform);
            // Unparented so the bar cannot be destroyed along with the hero. Its destruction below
            // then shows it is removed on its own.
            bar.transform.SetParent(null);
            List<Player> destroyed = new List<Player>();
            GameEventHandler onDestroy = a => destroyed.Add(((PlayerArgs)a).ThePlayer);
            GameEventObserver.PlayerDestroy += onDestroy;
            try
            {
                Scene.Frames(1);
                ai.setDead();
                Scene.Frames(1);

                Assert.DoesNotContain(ai, AIController.PlayerList);
                Assert.True(bar == null);
                Assert.Null(Room.getPlayer(2));
                Assert.Equal(new[] { ai }, destroyed);
                // After 25 more frames the hero's object is gone, and PlayerDestroy still fired
                // only once.
                Scene.Frames(25);
                Assert.True(ai == null);
                Assert.Single(destroyed);
            }
            finally
            {
                GameEventObserver.PlayerDestroy -= onDestroy;
            }
        }

        [Fact]
        public void SkillEffectReadsItsConfigFollowsItsOwnerAndEndsAfterItsLifetime()
        {
            Reset(1);
            Join(Hero(1, 0, 0));
            Player owner = Room.getPlayer(1);
            RoleSkill skill = Effect(owner, 5001);

            // Skill 5001 gives a 3 s lifetime and scales the trigger to 2.
            Assert.Equal(3f, skill.lifeTime);
            Near(new Vector3(2, 2, 2), skill.TrigerObject.transform.localScale);

            owner.transform.position = new Vector3(2, 0.1f, 1);
            owner.transform.eulerAngles = new Vector3(0, 90, 0);
            // At the default frame length, 25 frames stay inside the 3 s lifetime and 35 pass it.
            // Meanwhile the effect copies the owner's position and rotation.
            Scene.Frames(25);

            Assert.False(skill == null);
            Near(owner.transform.position, skill.transform.position);
            Near(owner.transform.eulerAngles, skill.transform.eulerAngles);
            Scene.Frames(10);
            Assert.True(skill == null);
        }

        [Fact]
        public void SkillEndDestroysOnlyTheEffectOfItsCaster()
        {
            Reset(1);
            Join(Hero(1, 0, 0), Hero(2, 10, 0));
            RoleSkill mine = Effect(Room.getPlayer(1), 5001);
            RoleSkill theirs = Effect(Room.getPlayer(2), 5001);

            // A SkillEnd network message for caster 2 destroys only that caster's effect, after a
            // frame.
            MessageDispather.ResolveAndDispatch(GameConst.GameServerConnect,
                NetMessage.Create(NetCode.SkillEnd, new SkillEnd { playerId = 2, skillId = 5001 }));
            Scene.Frames(1);

            Assert.True(theirs == null);
            Assert.False(mine == null);
        }

        [Fact]
        public void KnockbackIsSentForTheTargetOnlyFromTheCastersGame()
        {
            Reset(1);
            // The local user is uid 1. Hero 2 stands 1 away from hero 1, and hero 4 stands 1 away
            // from hero 3, which belongs to another player.
            Join(Hero(1, 0, 0), Hero(2, 1, 0), Hero(3, 0, 10), Hero(4, 1, 10));
            RoleSkill mine = Effect(Room.getPlayer(1), 5002);
            RoleSkill theirs = Effect(Room.getPlayer(3), 5002);
            mine.BounceOffOnHit = true;
            theirs.BounceOffOnHit = true;
            List<MoveTo> sent = new List<MoveTo>();
            // Catches every outgoing message, checks it is a MoveTo and decodes its protobuf body.
            GameEventHandler onSend = a =>
            {
                NetMessage msg = ((RequestSendNetMessageArgs)a).Msg;
                Assert.Equal(NetCode.MoveTo, msg.Header.Code);
                sent.Add(ProtoBuf.Serializer.Deserialize<MoveTo>(new MemoryStream(msg.Body)));
            };
            GameEventObserver.RequestSendNetMessage += onSend;
            try
            {
                Scene.Frames(1);
            }
            finally
            {
                GameEventObserver.RequestSendNetMessage -= onSend;
            }

            // Hero 4 is hit too, but only the local caster's hit is sent. The MoveTo pushes hero 2
            // from (1, 0) to (3, 0), 2 further along x away from its caster, over a time of 500.
            MoveTo move = Assert.Single(sent);
            Assert.Equal(2, move.playerId);
            Assert.Equal(1f, move.x, 3);
            Assert.Equal(0f, move.z, 3);
            Assert.Equal(3f, move.TargetX, 3);
            Assert.Equal(0f, move.TargetZ, 3);
            Assert.Equal(500, move.time);
        }

        [Fact]
        public void MalformedSpecialSkillFieldKeepsWhatCameBeforeIt()
        {
            Reset(1);
            Join(Hero(1, 0, 0));
            // SpecialSkill.all is static, so the entries added here are removed in finally.
            SpecialSkill.all[5901] = new SpecialSkill { field = "9002_7;9010_x;9003_5" };
            SpecialSkill.all[5902] = new SpecialSkill { field = "9002_4;oops;9003_3" };
            try
            {
                RoleSkill skill = Effect(Room.getPlayer(1), 5001);

                // 9002_7 is applied as LIFE_TIME 7. Nothing after the entry whose value is not a
                // number takes effect: the map holds only LIFE_TIME, and the trigger keeps the
                // scale of 2 from 5001.
                skill.UpdateByConfig(5901);

                Assert.Equal(new[] { RoleSkill.SkillFeildName.LIFE_TIME }, skill.skillValueMap.Keys);
                Assert.Equal(7f, skill.skillValueMap[RoleSkill.SkillFeildName.LIFE_TIME]);
                Near(new Vector3(2, 2, 2), skill.TrigerObject.transform.localScale);

                // An entry without an underscore does not stop the reading. The lifetime becomes
                // 4, and 9003_3 after it still scales the trigger to 3.
                skill.UpdateByConfig(5902);

                Assert.Equal(4f, skill.lifeTime);
                Near(new Vector3(3, 3, 3), skill.TrigerObject.transform.localScale);
            }
            finally
            {
                SpecialSkill.all.Remove(5901);
                SpecialSkill.all.Remove(5902);
            }
        }

        [Fact]
        public void AngleToTurnsRestoresOnSpawnAndDestroysAtTheEndWhenAsked()
        {
            Reset(1);
            AngleTo keep = Turner(false);
            AngleTo drop = Turner(true);

            // After two 0.5 s frames the turn from 0 to 90 over 1 s stands at 45; the third frame
            // brings it to 90 and ends it.
            Scene.Frames(2, 0.5f);
            Assert.Equal(45f, keep.transform.eulerAngles.y, 3);
            Scene.Frames(1, 0.5f);

            Assert.Equal(90f, keep.transform.eulerAngles.y, 3);
            // Only the turner asked to destroy itself at the end is gone.
            Assert.True(drop == null);
            Assert.False(keep == null);

            // OnSpawned restarts the turn from its saved start, so it runs from 0 to 45 again.
            keep.OnSpawned(null);
            Assert.Equal(0f, keep.transform.eulerAngles.y, 3);
            Scene.Frames(2, 0.5f);
            Assert.Equal(45f, keep.transform.eulerAngles.y, 3);
        }

        private static AngleTo Turner(bool destroyOnEnd)
        {
            AngleTo turn = new GameObject("turn").AddComponent<AngleTo>();
            turn.From = Vector3.zero;
            turn.To = new Vector3(0, 90, 0);
            turn.Duration = 1;
            turn.DestoryOnEnd = destroyOnEnd;
            // A prefab's angles are in place when Awake keeps them.
            turn.initFrom = turn.From;
            turn.initTo = turn.To;
            return turn;
        }
    }
}
