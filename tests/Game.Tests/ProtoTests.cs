/*
 * Checks that protobuf-net round-trips the RoomPlayer and Exploit messages. Each value is
 * serialized to memory, read back and compared field by field, including repeated lists, a nested
 * message and an enum.
 */
using System.IO;
using com.braleza.proto;
using ProtoBuf;
using Xunit;

namespace Game.Tests
{
    public class ProtoTests
    {
        private static T RoundTrip<T>(T message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, message);
                // Rewinding is needed because Deserialize reads from the current position; left at
                // the end, the stream would yield a message with every field at its default.
                stream.Position = 0;
                return Serializer.Deserialize<T>(stream);
            }
        }

        [Fact]
        public void RoomPlayerKeepsItsValuesListsAndRole()
        {
            // The values include fractional and negative floats, a non-default enum value and a
            // nested CompSkill, so each of these kinds of field is checked.
            RoomPlayer sent = new RoomPlayer { uid = 42, nickname = "风行者", lv = 3, posX = 1.5f, posZ = -2f, hp = 100, leftHp = 40, heroId = 1002, camp = 2, halo = 7, roleType = RoleType.BuffBox };
            sent.skillIds.AddRange(new[] { 3001, 3004 });
            sent.lvs.AddRange(new[] { 1, 3 });
            sent.compSkill = new CompSkill { pierceWall = true, power = 120 };

            RoomPlayer got = RoundTrip(sent);

            Assert.Equal(42, got.uid);
            Assert.Equal("风行者", got.nickname);
            Assert.Equal(3, got.lv);
            Assert.Equal(1.5f, got.posX);
            Assert.Equal(-2f, got.posZ);
            Assert.Equal(40f, got.leftHp);
            Assert.Equal(1002, got.heroId);
            Assert.Equal(2, got.camp);
            Assert.Equal(7, got.halo);
            Assert.Equal(RoleType.BuffBox, got.roleType);
            Assert.Equal(new[] { 3001, 3004 }, got.skillIds);
            Assert.Equal(new[] { 1, 3 }, got.lvs);
            Assert.True(got.compSkill.pierceWall);
            Assert.Equal(120, got.compSkill.power);
        }

        [Fact]
        public void ExploitKeepsItsValues()
        {
            // time is above the int range, so this checks that the full 64-bit value comes back
            // intact.
            Exploit sent = new Exploit { roomTypeNum = 2, time = 1700000000123, roomRank = 5, playerCount = 20, kill = 4, deadNum = 1, gold = 300, heroId = 1001 };
            sent.skills.AddRange(new[] { 3002, 3003 });
            sent.skillLvs.AddRange(new[] { 2, 1 });

            Exploit got = RoundTrip(sent);

            Assert.Equal(2, got.roomTypeNum);
            Assert.Equal(1700000000123, got.time);
            Assert.Equal(5, got.roomRank);
            Assert.Equal(20, got.playerCount);
            Assert.Equal(4, got.kill);
            Assert.Equal(1, got.deadNum);
            Assert.Equal(300, got.gold);
            Assert.Equal(1001, got.heroId);
            Assert.Equal(new[] { 3002, 3003 }, got.skills);
            Assert.Equal(new[] { 2, 1 }, got.skillLvs);
        }
    }
}
