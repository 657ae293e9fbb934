/*
 * Defines a protobuf-net message describing a player in a room. It holds identity, lv, exp and
 * score, X and Z positions, hp and leftHp, hero, camp, footprint and halo ids, a compSkill value,
 * a role type and three integer lists. Every scalar member is optional with a declared default, so
 * protobuf-net skips it on the wire when it equals that default. A reader that finds no tag keeps
 * the field initializer, so each initializer must match its DefaultValue attribute for values to
 * round-trip. Tags the class does not declare are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace com.braleza.proto {
  [Serializable, ProtoContract(Name=@"RoomPlayer")]
  public class RoomPlayer : IExtensible {
    private long _uid;
    /// <summary>
    /// Starts empty to match DefaultValue(""), so an unset nickname is not written and reads back
    /// as empty rather than null.
    /// </summary>
    private string _nickname = string.Empty;
    private int _lv;
    private int _exp;
    private int _score;
    private float _posX;
    private float _posZ;
    private float _hp;
    private float _leftHp;
    private int _heroId;
    private CompSkill _compSkill;
    private int _camp;
    private int _footprint;
    private int _halo;
    private readonly List<int> _cards = new List<int>();
    private RoleType _roleType = RoleType.Player;
    private readonly List<int> _skillIds = new List<int>();
    private readonly List<int> _lvs = new List<int>();
    /// <summary>
    /// Varint encoding: a uid of 300 takes two bytes, while any negative uid takes ten.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long uid {
      get { return _uid; }
      set { _uid = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string nickname {
      get { return _nickname; }
      set { _nickname = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"lv", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int lv {
      get { return _lv; }
      set { _lv = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int exp {
      get { return _exp; }
      set { _exp = value; }
    }
    [ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int score {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// FixedSize writes each float as four bytes regardless of its value. A position of exactly 0
    /// is skipped entirely because it equals the default.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"posX", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float posX {
      get { return _posX; }
      set { _posX = value; }
    }
    [ProtoMember(7, IsRequired = false, Name=@"posZ", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float posZ {
      get { return _posZ; }
      set { _posZ = value; }
    }
    [ProtoMember(8, IsRequired = false, Name=@"hp", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float hp {
      get { return _hp; }
      set { _hp = value; }
    }
    [ProtoMember(9, IsRequired = false, Name=@"leftHp", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float leftHp {
      get { return _leftHp; }
      set { _leftHp = value; }
    }
    [ProtoMember(10, IsRequired = false, Name=@"heroId", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int heroId {
      get { return _heroId; }
      set { _heroId = value; }
    }
    /// <summary>
    /// The default is default(CompSkill), so a value equal to it is not written and a reader leaves
    /// the field at its initial value.
    /// </summary>
    [ProtoMember(11, IsRequired = false, Name=@"compSkill", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(default(CompSkill))]
    public CompSkill compSkill {
      get { return _compSkill; }
      set { _compSkill = value; }
    }
    [ProtoMember(12, IsRequired = false, Name=@"camp", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int camp {
      get { return _camp; }
      set { _camp = value; }
    }
    [ProtoMember(13, IsRequired = false, Name=@"footprint", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int footprint {
      get { return _footprint; }
      set { _footprint = value; }
    }
    [ProtoMember(14, IsRequired = false, Name=@"halo", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int halo {
      get { return _halo; }
      set { _halo = value; }
    }
    /// <summary>
    /// Read-only list that deserialization appends to. Reading into an existing instance adds to
    /// any cards already present.
    /// </summary>
    [ProtoMember(15, Name=@"cards", DataFormat = DataFormat.TwosComplement)]
    public List<int> cards {
      get { return _cards; }
    }
    
    /// <summary>
    /// Sent as the enum's numeric value in varint form. RoleType.Player matches both this attribute
    /// and the field initializer, so Player is never written and an absent tag reads back as
    /// Player.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name=@"roleType", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(RoleType.Player)]
    public RoleType roleType {
      get { return _roleType; }
      set { _roleType = value; }
    }
    /// <summary>
    /// This list and lvs are separate repeated fields. Nothing in this class keeps their lengths or
    /// order in step.
    /// </summary>
    [ProtoMember(17, Name=@"skillIds", DataFormat = DataFormat.TwosComplement)]
    public List<int> skillIds {
      get { return _skillIds; }
    }
    [ProtoMember(18, Name=@"lvs", DataFormat = DataFormat.TwosComplement)]
    public List<int> lvs {
      get { return _lvs; }
    }
    /// <summary>
    /// Created by Extensible.GetExtensionObject only when createIfMissing is true. It holds tags
    /// this class does not declare.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
