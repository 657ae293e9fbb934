/*
 * Defines protobuf-net message contracts: plain data classes whose properties are bound to wire
 * tag numbers by ProtoMember, for messages such as room entry and reload, movement and position
 * updates, state, hp and experience changes, level-ups, skill choice, item pickups, hits and
 * kills. protobuf-net reads and writes these by tag number, so the tags define the binary format,
 * not the property names or their order. An optional field whose value equals its DefaultValue is
 * left off the wire, and a field absent on read keeps its initializer, so the two must agree.
 * Every class implements IExtensible to keep fields whose tags it does not declare. UpdateAllPos
 * and PickItem nest other message classes from this file.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;


namespace com.braleza.proto
{
	/// <summary>
	/// Carries one room id; like every class here it has a public parameterless constructor and
	/// settable members, which protobuf-net needs to build and fill instances on deserialization.
	/// </summary>
	[Serializable, ProtoContract(Name=@"RELOAD_GAME")]
	public class RELOAD_GAME : IExtensible
	{
		private long _room_id;

		/// <summary>
		/// Tag 1 with TwosComplement is a plain varint: the key byte is (1 &lt;&lt; 3) | 0 = 0x08,
		/// then the value, so room_id 300 costs three bytes (08 AC 02). A negative id is
		/// sign-extended to ten value bytes, because TwosComplement does not apply ZigZag. The Name
		/// only labels the field in a generated .proto schema; the binary form uses the tag alone,
		/// so renaming the property keeps compatibility and changing the tag number breaks it.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long room_id
		{
			get { return _room_id; }
			set { _room_id = value; }
		}
		/// <summary>
		/// Created lazily by protobuf-net to hold fields read from the wire whose tags this class
		/// does not declare, so serializing the same instance again writes them back instead of
		/// dropping them.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is only reachable through an IExtensible
		/// reference; with createIfMissing false it can return null when nothing has been stored.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same single-field layout as RELOAD_GAME but with its own contract name; with player_id at 0
	/// the message serializes to zero bytes, because the only field equals its default.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Follow_GAME")]
	public class Follow_GAME : IExtensible
	{
		private long _player_id;
		
		[ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"EnterRoom")]
	public class EnterRoom : IExtensible
	{
		/// <summary>
		/// The initializer must stay equal to the DefaultValue below: Melee is never written, so a
		/// reader falls back to this initializer, and if the two diverged a sent Melee would arrive
		/// as whatever the initializer then held.
		/// </summary>
		private com.braleza.proto.RoomType _roomType = RoomType.Melee;
		/// <summary>
		/// An enum is written as the varint of its underlying numeric value under tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"roomType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(RoomType.Melee)]
		public com.braleza.proto.RoomType roomType
		{
			get { return _roomType; }
			set { _roomType = value; }
		}

		/// <summary>
		/// heroId, roomId and friendUid default to 0 and are omitted when 0, so a receiver cannot
		/// tell an explicit 0 from a field that was never set.
		/// </summary>
		private int _heroId;
		[ProtoMember(2, IsRequired = false, Name=@"heroId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		private long _roomId;
		[ProtoMember(3, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		private long _friendUid;
		[ProtoMember(4, IsRequired = false, Name=@"friendUid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long friendUid
		{
			get { return _friendUid; }
			set { _friendUid = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	


	/// <summary>
	/// Holds two coordinate pairs, TargetX/TargetZ and x/z, plus Angle, an id and a timestamp; no
	/// relation between the pairs is checked here.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ActionMove")]
	public class ActionMove : IExtensible
	{
		private long _UID;
		[ProtoMember(1, IsRequired = false, Name=@"UID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long UID
		{
			get { return _UID; }
			set { _UID = value; }
		}
		
		/// <summary>
		/// A long timestamp is a varint, so its size grows with magnitude, up to ten bytes, and a
		/// value of 0 is not sent at all.
		/// </summary>
		private long _TimeStamp;
		[ProtoMember(2, IsRequired = false, Name=@"TimeStamp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long TimeStamp
		{
			get { return _TimeStamp; }
			set { _TimeStamp = value; }
		}

		private float _TargetX;
		/// <summary>
		/// float is always written as four fixed bytes; for tag 3 the key byte is (3 &lt;&lt; 3) |
		/// 5 = 0x1D, so a non-zero TargetX always costs five bytes, while 0.0f is skipped as equal
		/// to its default.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"TargetX", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float TargetX
		{
			get { return _TargetX; }
			set { _TargetX = value; }
		}
		private float _TargetZ;
		[ProtoMember(4, IsRequired = false, Name=@"TargetZ", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float TargetZ
		{
			get { return _TargetZ; }
			set { _TargetZ = value; }
		}
		private float _Angle;
		[ProtoMember(5, IsRequired = false, Name=@"Angle", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float Angle
		{
			get { return _Angle; }
			set { _Angle = value; }
		}
		private float _x;
		[ProtoMember(6, IsRequired = false, Name=@"x", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}
		private float _z;
		[ProtoMember(7, IsRequired = false, Name=@"z", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float z
		{
			get { return _z; }
			set { _z = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Per-entity snapshot of position X/Z, Angel and ActId keyed by Id; UpdateAllPos carries a
	/// list of these.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UpdatePos")]
	public class UpdatePos : IExtensible
	{
		private long _Id;
		[ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		
		private float _X;
		[ProtoMember(2, IsRequired = false, Name=@"X", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float X
		{
			get { return _X; }
			set { _X = value; }
		}

		private float _Z;
		[ProtoMember(3, IsRequired = false, Name=@"Z", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float Z
		{
			get { return _Z; }
			set { _Z = value; }
		}
		private float _Angel;
		[ProtoMember(4, IsRequired = false, Name=@"Angel", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float Angel
		{
			get { return _Angel; }
			set { _Angel = value; }
		}
		/// <summary>
		/// ActId is an int varint; as with every optional numeric field here, 0 is omitted.
		/// </summary>
		private int _ActId;
		[ProtoMember(5, IsRequired = false, Name=@"ActId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ActId
		{
			get { return _ActId; }
			set { _ActId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UpdateState")]
	public class UpdateState : IExtensible
	{
		private long _Id;
		[ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
			
		/// <summary>
		/// State has no member with value 0, so default(State) is not a named member; the
		/// initializer sets Idle, which also matches the DefaultValue, so a freshly built or a
		/// received message with no tag 2 reads as Idle.
		/// </summary>
		private UpdateState.State _St = UpdateState.State.Idle;
		[ProtoMember(2, IsRequired = false, Name=@"St", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(UpdateState.State.Idle)]
		public UpdateState.State St
		{
			get { return _St; }
			set { _St = value; }
		}

		/// <summary>
		/// Angel is written as fixed32 under tag 3, independent of the enum in tag 2.
		/// </summary>
		private float _Angel;
		[ProtoMember(3, IsRequired = false, Name=@"Angel", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float Angel
		{
			get { return _Angel; }
			set { _Angel = value; }
		}
		private long _TimeStamp;
		[ProtoMember(4, IsRequired = false, Name=@"TimeStamp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long TimeStamp
		{
			get { return _TimeStamp; }
			set { _TimeStamp = value; }
		}
		/// <summary>
		/// The ProtoEnum Value is the number placed on the wire; it is kept equal to the C#
		/// constant, and both must change together to stay compatible with existing peers.
		/// </summary>
		[ProtoContract(Name=@"State")]
		public enum State
		{
			[ProtoEnum(Name=@"Idle", Value=1)]
			Idle = 1,
			[ProtoEnum(Name=@"PreAttack", Value=2)]
			PreAttack = 2
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UpdateAllPos")]
	public class UpdateAllPos : IExtensible
	{
		/// <summary>
		/// Readonly with a getter only: protobuf-net fills the existing list by adding to it, so
		/// deserializing into an instance that already holds entries appends rather than replaces;
		/// a new instance starts with an empty list.
		/// </summary>
		private readonly List<com.braleza.proto.UpdatePos> _Postions = new List<com.braleza.proto.UpdatePos>();
		/// <summary>
		/// Each UpdatePos is written as its own length-prefixed nested message under tag 1, in list
		/// order; an empty list writes nothing, and element order is preserved on read.
		/// </summary>
		[ProtoMember(1, Name=@"Postions", DataFormat = DataFormat.Default)]
		public List<com.braleza.proto.UpdatePos> Postions
		{
			get { return _Postions; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs an entity Id with a float Value; a Value of 0.0f is not transmitted and reads back as
	/// 0.0f through the default.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UpdateHp")]
	public class UpdateHp : IExtensible
	{
		private long _Id;
		[ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private float _Value;
		[ProtoMember(2, IsRequired = false, Name=@"Value", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries Lv, CurrentValue and LvUpValue as separate ints; nothing here keeps CurrentValue
	/// below LvUpValue or relates them to Lv.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UpdateExp")]
	public class UpdateExp : IExtensible
	{
		private long _Id;
		[ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private int _Lv;
		[ProtoMember(2, IsRequired = false, Name=@"Lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int Lv
		{
			get { return _Lv; }
			set { _Lv = value; }
		}
		private int _CurrentValue;
		[ProtoMember(3, IsRequired = false, Name=@"CurrentValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int CurrentValue
		{
			get { return _CurrentValue; }
			set { _CurrentValue = value; }
		}
		private int _LvUpValue;
		[ProtoMember(4, IsRequired = false, Name=@"LvUpValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int LvUpValue
		{
			get { return _LvUpValue; }
			set { _LvUpValue = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"LevelUp")]
	public class LevelUp : IExtensible
	{
		/// <summary>
		/// Identifies the player for a level change; read together with the Lv and skills fields
		/// below.
		/// </summary>
		private long _playerId;
		[ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}
		private int _Lv;
		[ProtoMember(2, IsRequired = false, Name=@"Lv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int Lv
		{
			get { return _Lv; }
			set { _Lv = value; }
		}
		/// <summary>
		/// Repeated ints without IsPacked: each element gets its own key and varint, so skills [3,
		/// 7] is written as 18 03 18 07, the key being (3 &lt;&lt; 3) | 0 = 0x18. Like the position
		/// list, reading appends to whatever the list already holds.
		/// </summary>
		private readonly List<int> _skills = new List<int>();
		[ProtoMember(3, Name=@"skills", DataFormat = DataFormat.TwosComplement)]
		public List<int> skills
		{
			get { return _skills; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Single optional skillId; a skillId of 0 yields an empty payload.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SelectSkill")]
	public class SelectSkill : IExtensible
	{
		private int _skillId;
		[ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Describes one item by id, position and type, and is nested inside PickItem.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Item")]
	public class Item : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Positions here are ints, unlike the float coordinates of the movement messages, so any
		/// fractional part is dropped before it is set.
		/// </summary>
		private int _posX;
		[ProtoMember(2, IsRequired = false, Name=@"posX", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		private int _posZ;
		[ProtoMember(3, IsRequired = false, Name=@"posZ", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int posZ
		{
			get { return _posZ; }
			set { _posZ = value; }
		}
			
		/// <summary>
		/// Initializer and DefaultValue both use Exp, so Exp is never sent and is what a reader
		/// gets when tag 4 is missing.
		/// </summary>
		private ItemType _itemType = ItemType.Exp;
		[ProtoMember(4, IsRequired = false, Name=@"itemType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(ItemType.Exp)]
		public ItemType itemType
		{
			get { return _itemType; }
			set { _itemType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"PickItem")]
	public class PickItem : IExtensible
	{
		/// <summary>
		/// A nested message with a null default: a null item writes nothing, and a message read
		/// without tag 1 leaves this null, so readers must check it before use.
		/// </summary>
		private com.braleza.proto.Item _item;
		[ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public com.braleza.proto.Item item
		{
			get { return _item; }
			set { _item = value; }
		}
		private long _playerId;
		[ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}
		/// <summary>
		/// TimeStamp is a varint long under tag 3, omitted when 0.
		/// </summary>
		private long _TimeStamp;
		[ProtoMember(3, IsRequired = false, Name=@"TimeStamp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long TimeStamp
		{
			get { return _TimeStamp; }
			set { _TimeStamp = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Hit report holding the target id, a target point, skillId, attackerId and a string hitId,
	/// each under its own tag.
	/// </summary>
	[Serializable, ProtoContract(Name=@"HitData")]
	public class HitData : IExtensible
	{
		private long _targetPlayerId;
		[ProtoMember(1, IsRequired = false, Name=@"targetPlayerId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long targetPlayerId
		{
			get { return _targetPlayerId; }
			set { _targetPlayerId = value; }
		}
		private float _targetX;
		[ProtoMember(2, IsRequired = false, Name=@"targetX", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float targetX
		{
			get { return _targetX; }
			set { _targetX = value; }
		}
		private float _targetZ;
		[ProtoMember(3, IsRequired = false, Name=@"targetZ", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float targetZ
		{
			get { return _targetZ; }
			set { _targetZ = value; }
		}
		private long _TimeStamp;
		[ProtoMember(4, IsRequired = false, Name=@"TimeStamp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long TimeStamp
		{
			get { return _TimeStamp; }
			set { _TimeStamp = value; }
		}
		private int _skillId;
		[ProtoMember(5, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private long _attackerId;
		[ProtoMember(6, IsRequired = false, Name=@"attackerId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long attackerId
		{
			get { return _attackerId; }
			set { _attackerId = value; }
		}
		/// <summary>
		/// Strings start as string.Empty to match the DefaultValue, so an empty hitId is omitted
		/// and a missing tag reads back as empty rather than null; a non-empty value is written as
		/// UTF-8 bytes with a length prefix.
		/// </summary>
		private string _hitId = string.Empty;
		[ProtoMember(7, IsRequired = false, Name=@"hitId", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string hitId
		{
			get { return _hitId; }
			set { _hitId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Twelve fields, tags 1 to 12; every tag up to 15 fits in a one-byte key, while a field added
	/// with tag 16 would need two key bytes, since (16 &lt;&lt; 3) = 128 already exceeds one varint
	/// byte.
	/// </summary>
	[Serializable, ProtoContract(Name=@"KillData")]
	public class KillData : IExtensible
	{
		private long _killerId;
		[ProtoMember(1, IsRequired = false, Name=@"killerId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long killerId
		{
			get { return _killerId; }
			set { _killerId = value; }
		}
		private long _deadPlayerId;
		[ProtoMember(2, IsRequired = false, Name=@"deadPlayerId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long deadPlayerId
		{
			get { return _deadPlayerId; }
			set { _deadPlayerId = value; }
		}
		/// <summary>
		/// killCount and deadPlayerKillCount are independent ints; nothing here derives one from
		/// the other or from killerId.
		/// </summary>
		private int _killCount;
		[ProtoMember(3, IsRequired = false, Name=@"killCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killCount
		{
			get { return _killCount; }
			set { _killCount = value; }
		}
		private int _deadPlayerKillCount;
		[ProtoMember(4, IsRequired = false, Name=@"deadPlayerKillCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int deadPlayerKillCount
		{
			get { return _deadPlayerKillCount; }
			set { _deadPlayerKillCount = value; }
		}
		private int _skillId;
		[ProtoMember(5, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		/// <summary>
		/// reviveTime is a plain int with no unit fixed by this code; 0 is omitted like other
		/// defaults.
		/// </summary>
		private int _reviveTime;
		[ProtoMember(6, IsRequired = false, Name=@"reviveTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int reviveTime
		{
			get { return _reviveTime; }
			set { _reviveTime = value; }
		}
		private int _killerHeadIcon;
		[ProtoMember(7, IsRequired = false, Name=@"killerHeadIcon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int killerHeadIcon
		{
			get { return _killerHeadIcon; }
			set { _killerHeadIcon = value; }
		}
		/// <summary>
		/// Each URL string follows the same empty-string default rule as hitId, so an unset
		/// killerHeadUrl or deadHeadUrl is not sent and reads back as empty.
		/// </summary>
		private string _killerHeadUrl = string.Empty;
		[ProtoMember(8, IsRequired = false, Name=@"killerHeadUrl", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string killerHeadUrl
		{
			get { return _killerHeadUrl; }
			set { _killerHeadUrl = value; }
		}
		private int _deadHeadIcon;
		[ProtoMember(9, IsRequired = false, Name=@"deadHeadIcon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int deadHeadIcon
		{
			get { return _deadHeadIcon; }
			set { _deadHeadIcon = value; }
		}
		private string _deadHeadUrl = string.Empty;
		[ProtoMember(10, IsRequired = false, Name=@"deadHeadUrl", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string deadHeadUrl
		{
			get { return _deadHeadUrl; }
			set { _deadHeadUrl = value; }
		}
		/// <summary>
		/// totalLife and leftLife are sent independently; no check keeps leftLife within totalLife,
		/// so a receiver has to handle any pair of values.
		/// </summary>
		private int _totalLife;
		[ProtoMember(11, IsRequired = false, Name=@"totalLife", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int totalLife
		{
			get { return _totalLife; }
			set { _totalLife = value; }
		}
		private int _leftLife;
		[ProtoMember(12, IsRequired = false, Name=@"leftLife", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int leftLife
		{
			get { return _leftLife; }
			set { _leftLife = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
