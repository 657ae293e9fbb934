/*
 * Defines protobuf-net message contracts for room play: damage reports, skill use and end,
 * movement, bullet refresh, a countdown, a ranked list and a large combined-skill parameter set.
 * Each class holds only data, and its ProtoMember tag numbers, not its property names, identify
 * fields on the wire, so renumbering a tag breaks any peer still using the old numbers. Optional
 * scalars carry a DefaultValue equal to their type default, so protobuf-net skips zero, false and
 * empty-string values when writing, and a reader sees the same default again. Every class
 * implements IExtensible, which keeps fields with undeclared tags in a lazily created extension
 * object so they survive being read and written again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.braleza.proto {
    //伤害数据

    [Serializable, ProtoContract(Name=@"HurtData")]
    public class HurtData : IExtensible
    {
      /// <summary>
      /// Each backing field starts at its type default, which is also the value the serializer
      /// skips. A fresh HurtData with only hurt set to 12.5f therefore encodes to five bytes: the
      /// key 0x1D (tag 3, fixed32) and then the four float bytes.
      /// </summary>
      private long _playerId;
      private long _targetPlayerId;
      private float _hurt;
      private bool _isCrit;
      private int _skillId;
      /// <summary>
      /// Holds any wire fields whose tags this class does not declare. It stays null until
      /// GetExtensionObject is called with createIfMissing set to true.
      /// </summary>
      private IExtension extensionObject;

        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor when
        /// deserializing, so giving it required parameters would stop messages from being read.
        /// </summary>
        public HurtData() {
        }

        /// <summary>
        /// Tag 1 is written as a plain varint, so playerId 5 becomes the bytes 0x08 0x05. A
        /// negative id is sign-extended and takes ten bytes, because TwosComplement does not
        /// zigzag-encode.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long playerId
        {
          get { return _playerId; }
          set { _playerId = value; }
        }

        /// <summary>
        /// Tag 2 uses the same encoding as tag 1. A value of 0 is omitted, so a reader cannot tell
        /// an unset target from a target id of 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"targetPlayerId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long targetPlayerId
        {
          get { return _targetPlayerId; }
          set { _targetPlayerId = value; }
        }

        /// <summary>
        /// FixedSize writes the float as four bytes whatever its magnitude, so 0.5f and 1e6f cost
        /// the same. Only a value equal to 0 is left out.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"hurt", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float hurt
        {
          get { return _hurt; }
          set { _hurt = value; }
        }

        /// <summary>
        /// The bool is a varint 0 or 1. True writes 0x20 0x01, and false writes nothing.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"isCrit", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isCrit
        {
          get { return _isCrit; }
          set { _isCrit = value; }
        }

        /// <summary>
        /// Tag 5 has the single-byte key 0x28, followed by the varint value.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillId
        {
          get { return _skillId; }
          set { _skillId = value; }
        }

        /// <summary>
        /// This explicit interface implementation hands the backing field by ref to protobuf-net's
        /// helper. The helper allocates the extension only when createIfMissing is true; otherwise
        /// it returns the existing one or null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    //使用技能

    [Serializable, ProtoContract(Name=@"UseSkill")]
    public class UseSkill : IExtensible
    {
      /// <summary>
      /// playerId and targetPlayerId use the same tags 1 and 2 as in HurtData, but skillId is tag 3
      /// here and tag 5 there. The two types do not share one layout, and each payload must be
      /// decoded as its own type.
      /// </summary>
      private long _playerId;
      private long _targetPlayerId;
      private int _skillId;
      private IExtension extensionObject;

      /// <summary>
      /// The parameterless constructor is what protobuf-net uses to create instances during
      /// deserialization.
      /// </summary>
      public UseSkill() {
            
      }
        /// <summary>
        /// Tag 1 is a varint with key 0x08. An id of 0 is not written at all.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long playerId
        {
          get { return _playerId; }
          set { _playerId = value; }
        }

        /// <summary>
        /// Tag 2 has key 0x10. A negative value is sign-extended to ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"targetPlayerId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long targetPlayerId
        {
          get { return _targetPlayerId; }
          set { _targetPlayerId = value; }
        }

        /// <summary>
        /// Tag 3 has key 0x18. A skillId of 0 is omitted and reads back as 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillId
        {
          get { return _skillId; }
          set { _skillId = value; }
        }

        /// <summary>
        /// Unknown tags in a UseSkill payload are kept here, so rewriting a received message does
        /// not drop them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    //移动

    [Serializable, ProtoContract(Name=@"MoveTo")]
    public class MoveTo : IExtensible
    {
      /// <summary>
      /// Carries two coordinate pairs (TargetX/TargetZ and x/z) as separate FixedSize floats, plus
      /// the varints time and reason. Each value is independent on the wire.
      /// </summary>
      private long _playerId;
      private int _time;
      private float _TargetX;
      private float _TargetZ;
      private float _x;
      private float _z;
      private int _reason;
      private IExtension extensionObject;
    

        /// <summary>
        /// protobuf-net creates MoveTo through this constructor before it fills the fields by tag.
        /// </summary>
        public MoveTo() {
        }

        [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long playerId
        {
          get { return _playerId; }
          set { _playerId = value; }
        }

        /// <summary>
        /// time is a varint under tag 2, key 0x10. A value of 300 takes two bytes, 0xAC 0x02.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
          get { return _time; }
          set { _time = value; }
        }

        /// <summary>
        /// A move with TargetX 0 and TargetZ 3.5 writes only tag 4 (key 0x25 plus four bytes). The
        /// zero X is restored from the default, so axis-aligned targets decode correctly.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"TargetX", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float TargetX
        {
          get { return _TargetX; }
          set { _TargetX = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"TargetZ", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float TargetZ
        {
          get { return _TargetZ; }
          set { _TargetZ = value; }
        }

        /// <summary>
        /// x uses tag 5 with key 0x2D and always five bytes when non-zero. It has no link to
        /// TargetX.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"x", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float x
        {
          get { return _x; }
          set { _x = value; }
        }

        /// <summary>
        /// z uses tag 6 with key 0x35 and is encoded like x.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"z", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float z
        {
          get { return _z; }
          set { _z = value; }
        }

        /// <summary>
        /// reason is a plain int varint under tag 7, key 0x38. Nothing here limits its range.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"reason", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reason
        {
          get { return _reason; }
          set { _reason = value; }
        }

        /// <summary>
        /// Keeps fields from newer senders that this MoveTo does not declare.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    //技能结束

    [Serializable, ProtoContract(Name=@"SkillEnd")]
    public class SkillEnd : IExtensible
    {

        /// <summary>
        /// There are two fields: playerId under tag 1 and skillId under tag 2. A SkillEnd with both
        /// at 0 serializes to an empty payload.
        /// </summary>
        private long _playerId;
        private int _skillId;
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net uses this constructor when reading a SkillEnd.
        /// </summary>
        public SkillEnd() {
        }

        /// <summary>
        /// Tag 1 varint, key 0x08. A value of 0 is omitted.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long playerId
        {
          get { return _playerId; }
          set { _playerId = value; }
        }

        /// <summary>
        /// Tag 2 varint, key 0x10. skillId 7 writes 0x10 0x07.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillId
        {
          get { return _skillId; }
          set { _skillId = value; }
        }

        /// <summary>
        /// Lazily creates or returns the holder for undeclared fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    //刷新子弹

    [Serializable, ProtoContract(Name=@"RefreshBullet")]
    public class RefreshBullet : IExtensible
    {

        /// <summary>
        /// The tags are 1 and 2 like SkillEnd, but the second field is num, not skillId. The two
        /// payloads look the same on the wire and are told apart only by which type decodes them.
        /// </summary>
        private long _playerId;
        private int _num;
        private IExtension extensionObject;
        

        /// <summary>
        /// The parameterless constructor is used during deserialization.
        /// </summary>
        public RefreshBullet() {
        }

        /// <summary>
        /// Tag 1 varint with key 0x08, omitted when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long playerId
        {
          get { return _playerId; }
          set { _playerId = value; }
        }

        /// <summary>
        /// num 0 is omitted, so a refresh to zero arrives as a message without tag 2 and still
        /// reads as 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
          get { return _num; }
          set { _num = value; }
        }

        /// <summary>
        /// Returns or creates the unknown-field holder.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    //房间倒数计时

    [Serializable, ProtoContract(Name=@"RoomCountDown")]
    public class RoomCountDown : IExtensible
    {

        /// <summary>
        /// This is the only data field. With second at 0 the whole message encodes to zero bytes,
        /// and an empty payload decodes back to 0.
        /// </summary>
        private int _second;
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net uses this constructor when reading a RoomCountDown.
        /// </summary>
        public RoomCountDown() {
        }

        /// <summary>
        /// second 10 encodes as 0x08 0x0A. A negative count takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"second", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int second
        {
          get { return _second; }
          set { _second = value; }
        }

        /// <summary>
        /// Keeps fields this class does not declare.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    //排行榜

    [Serializable, ProtoContract(Name=@"RankList")]
    public class RankList : IExtensible
    {
        /// <summary>
        /// Holds undeclared fields once GetExtensionObject creates it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The list is readonly, created inline and exposed without a setter, so it is never null.
        /// protobuf-net adds decoded items to this same list, so merging into an existing RankList
        /// appends to the entries already there.
        /// </summary>
        private readonly List<RankData> _Data = new List<RankData>();

        /// <summary>
        /// The constructor used for deserialization; the list is already allocated by the field
        /// initializer.
        /// </summary>
        public RankList() {
        }

        /// <summary>
        /// Each RankData is written as its own length-delimited entry under key 0x0A, in list
        /// order. An empty list writes nothing, and a reader gets an empty list, not null.
        /// </summary>
        [ProtoMember(1, Name=@"Data", DataFormat = DataFormat.Default)]
        public List<RankData> Data
        {
            get { return _Data; }
        }


        /// <summary>
        /// Returns or creates the unknown-field holder.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    //组合技能

    [Serializable, ProtoContract(Name=@"CompSkill")]
    public class CompSkill : IExtensible
    {

        /// <summary>
        /// A flat message of 45 tags. Tags 1 to 15 use one-byte keys and tags 16 to 45 use two-byte
        /// keys, so later fields cost one more byte each when non-zero.
        /// </summary>
        private long _playerId;
        private int _dire_front;
        private int _dire_back;
        private int _dire_left;
        private int _dire_right;
        private int _weav_front;
        private int _weav_back;
        private int _weav_left;
        private int _weav_right;
        /// <summary>
        /// String fields start as "", matching DefaultValue(""), so a fresh instance returns
        /// non-null strings and writes none of them. A null assigned through a setter stays null in
        /// the object.
        /// </summary>
        private string _bulletPrefab = "";
        private string _weaponPrefab = "";
        private string _path = "";
        private bool _pierceWall;
        private bool _piercePlayer;
        private bool _bounce;
        private bool _isTrack;
        private float _bulletBaseSpeed;
        private float _bulletSpeedScale;
        private float _bulletBaseDamage;
        private float _bulletDamageScale;
        private float _bulletScale;
        private float _xiXue;
        private float _crit;
        private float _bulletLifeSycle;
        private float _heroSpeed;
        private float _heroAttack;
        private float _defense;
        private float _heroCrit;
        private float _damageDecrease;
        /// <summary>
        /// Readonly and never null. Decoded ids are appended to this existing list.
        /// </summary>
        private readonly List<string> _followerIds = new List<string>();
        private float _recover;
        private float _expScale;
        private float _goldScale;
        private int _hp;
        private float _fireCd;
        private float _cameraY;
        private float _heroScale;
        private float _distance;
        private float _distanceScale;
        private bool _heroWall;
        private int _tailFollowAngle;
        private int _power;
        private int _recoverSpeed;
        private int _skillCost;
        private float _huanraojianRadius;
        /// <summary>
        /// Stores tags this class does not declare.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net creates CompSkill through this constructor before filling the fields by
        /// tag.
        /// </summary>
        public CompSkill() {
        }

        /// <summary>
        /// Tag 1 varint, key 0x08, omitted when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long playerId
        {
          get { return _playerId; }
          set { _playerId = value; }
        }

        /// <summary>
        /// dire_front to dire_right take tags 2 to 5, and weav_front to weav_right take tags 6 to
        /// 9. Each is a separate varint that is omitted when 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"dire_front", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dire_front
        {
          get { return _dire_front; }
          set { _dire_front = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"dire_back", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dire_back
        {
          get { return _dire_back; }
          set { _dire_back = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"dire_left", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dire_left
        {
          get { return _dire_left; }
          set { _dire_left = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"dire_right", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dire_right
        {
          get { return _dire_right; }
          set { _dire_right = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"weav_front", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weav_front
        {
          get { return _weav_front; }
          set { _weav_front = value; }
        }

        [ProtoMember(7, IsRequired = false, Name=@"weav_back", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weav_back
        {
          get { return _weav_back; }
          set { _weav_back = value; }
        }

        [ProtoMember(8, IsRequired = false, Name=@"weav_left", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weav_left
        {
          get { return _weav_left; }
          set { _weav_left = value; }
        }

        [ProtoMember(9, IsRequired = false, Name=@"weav_right", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weav_right
        {
          get { return _weav_right; }
          set { _weav_right = value; }
        }

        /// <summary>
        /// Strings go out as UTF-8 with a length prefix under key 0x52, so "ab" becomes 0x52 0x02
        /// 0x61 0x62.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name=@"bulletPrefab", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bulletPrefab
        {
          get { return _bulletPrefab; }
          set { _bulletPrefab = value; }
        }

        [ProtoMember(11, IsRequired = false, Name=@"weaponPrefab", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string weaponPrefab
        {
          get { return _weaponPrefab; }
          set { _weaponPrefab = value; }
        }

        [ProtoMember(12, IsRequired = false, Name=@"path", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
          get { return _path; }
          set { _path = value; }
        }

        /// <summary>
        /// pierceWall, piercePlayer and bounce (tags 13 to 15) still fit one-byte keys; true writes
        /// two bytes each.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name=@"pierceWall", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool pierceWall
        {
          get { return _pierceWall; }
          set { _pierceWall = value; }
        }

        [ProtoMember(14, IsRequired = false, Name=@"piercePlayer", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool piercePlayer
        {
          get { return _piercePlayer; }
          set { _piercePlayer = value; }
        }

        [ProtoMember(15, IsRequired = false, Name=@"bounce", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bounce
        {
          get { return _bounce; }
          set { _bounce = value; }
        }

        /// <summary>
        /// Tag 16 is the first with a two-byte key: 16&lt;&lt;3 = 128 encodes as 0x80 0x01, so true
        /// costs three bytes.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"isTrack", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isTrack
        {
          get { return _isTrack; }
          set { _isTrack = value; }
        }

        /// <summary>
        /// Tag 17 fixed32 has key 0x8D 0x01, so each non-zero float from here on takes six bytes.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name=@"bulletBaseSpeed", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float bulletBaseSpeed
        {
          get { return _bulletBaseSpeed; }
          set { _bulletBaseSpeed = value; }
        }

        [ProtoMember(18, IsRequired = false, Name=@"bulletSpeedScale", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float bulletSpeedScale
        {
          get { return _bulletSpeedScale; }
          set { _bulletSpeedScale = value; }
        }

        [ProtoMember(19, IsRequired = false, Name=@"bulletBaseDamage", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float bulletBaseDamage
        {
          get { return _bulletBaseDamage; }
          set { _bulletBaseDamage = value; }
        }

        [ProtoMember(20, IsRequired = false, Name=@"bulletDamageScale", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float bulletDamageScale
        {
          get { return _bulletDamageScale; }
          set { _bulletDamageScale = value; }
        }

        [ProtoMember(21, IsRequired = false, Name=@"bulletScale", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float bulletScale
        {
          get { return _bulletScale; }
          set { _bulletScale = value; }
        }

        /// <summary>
        /// xiXue is an ordinary FixedSize float under tag 22 and, like every float here, is omitted
        /// when 0.
        /// </summary>
        [ProtoMember(22, IsRequired = false, Name=@"xiXue", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float xiXue
        {
          get { return _xiXue; }
          set { _xiXue = value; }
        }

        [ProtoMember(23, IsRequired = false, Name=@"crit", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float crit
        {
          get { return _crit; }
          set { _crit = value; }
        }

        [ProtoMember(24, IsRequired = false, Name=@"bulletLifeSycle", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float bulletLifeSycle
        {
          get { return _bulletLifeSycle; }
          set { _bulletLifeSycle = value; }
        }

        [ProtoMember(25, IsRequired = false, Name=@"heroSpeed", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float heroSpeed
        {
          get { return _heroSpeed; }
          set { _heroSpeed = value; }
        }

        [ProtoMember(26, IsRequired = false, Name=@"heroAttack", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float heroAttack
        {
          get { return _heroAttack; }
          set { _heroAttack = value; }
        }

        [ProtoMember(27, IsRequired = false, Name=@"defense", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float defense
        {
          get { return _defense; }
          set { _defense = value; }
        }

        [ProtoMember(28, IsRequired = false, Name=@"heroCrit", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float heroCrit
        {
          get { return _heroCrit; }
          set { _heroCrit = value; }
        }

        [ProtoMember(29, IsRequired = false, Name=@"damageDecrease", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float damageDecrease
        {
          get { return _damageDecrease; }
          set { _damageDecrease = value; }
        }

        /// <summary>
        /// Each id is written as a separate tag-30 entry with key 0xF2 0x01, so three ids produce
        /// three length-delimited entries. An empty list writes nothing.
        /// </summary>
        [ProtoMember(30, Name=@"followerIds", DataFormat = DataFormat.Default)]
        public List<string> followerIds
        {
          get { return _followerIds; }
        }

        [ProtoMember(31, IsRequired = false, Name=@"recover", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float recover
        {
          get { return _recover; }
          set { _recover = value; }
        }

        [ProtoMember(32, IsRequired = false, Name=@"expScale", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float expScale
        {
          get { return _expScale; }
          set { _expScale = value; }
        }

        [ProtoMember(33, IsRequired = false, Name=@"goldScale", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float goldScale
        {
          get { return _goldScale; }
          set { _goldScale = value; }
        }

        /// <summary>
        /// hp is an int varint under tag 34 among the floats. A negative hp takes ten value bytes.
        /// </summary>
        [ProtoMember(34, IsRequired = false, Name=@"hp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp
        {
          get { return _hp; }
          set { _hp = value; }
        }

        [ProtoMember(35, IsRequired = false, Name=@"fireCd", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fireCd
        {
          get { return _fireCd; }
          set { _fireCd = value; }
        }

        [ProtoMember(36, IsRequired = false, Name=@"cameraY", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float cameraY
        {
          get { return _cameraY; }
          set { _cameraY = value; }
        }

        [ProtoMember(37, IsRequired = false, Name=@"heroScale", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float heroScale
        {
          get { return _heroScale; }
          set { _heroScale = value; }
        }

        [ProtoMember(38, IsRequired = false, Name=@"distance", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float distance
        {
          get { return _distance; }
          set { _distance = value; }
        }

        [ProtoMember(39, IsRequired = false, Name=@"distanceScale", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float distanceScale
        {
          get { return _distanceScale; }
          set { _distanceScale = value; }
        }

        /// <summary>
        /// heroWall is tag 40 with key 0xC0 0x02; false is not written.
        /// </summary>
        [ProtoMember(40, IsRequired = false, Name=@"heroWall", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool heroWall
        {
          get { return _heroWall; }
          set { _heroWall = value; }
        }

        /// <summary>
        /// tailFollowAngle, power, recoverSpeed and skillCost (tags 41 to 44) are int varints,
        /// omitted when 0.
        /// </summary>
        [ProtoMember(41, IsRequired = false, Name=@"tailFollowAngle", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tailFollowAngle
        {
          get { return _tailFollowAngle; }
          set { _tailFollowAngle = value; }
        }

        [ProtoMember(42, IsRequired = false, Name=@"power", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int power
        {
          get { return _power; }
          set { _power = value; }
        }

        [ProtoMember(43, IsRequired = false, Name=@"recoverSpeed", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int recoverSpeed
        {
          get { return _recoverSpeed; }
          set { _recoverSpeed = value; }
        }

        [ProtoMember(44, IsRequired = false, Name=@"skillCost", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillCost
        {
          get { return _skillCost; }
          set { _skillCost = value; }
        }

        /// <summary>
        /// Tag 45 is the highest in use. A new field needs an unused tag, because reusing one would
        /// make older readers decode it into the wrong member or wire type.
        /// </summary>
        [ProtoMember(45, IsRequired = false, Name=@"huanraojianRadius", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float huanraojianRadius
        {
          get { return _huanraojianRadius; }
          set { _huanraojianRadius = value; }
        }

        /// <summary>
        /// Returns or lazily creates the holder for fields whose tags CompSkill does not declare.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
