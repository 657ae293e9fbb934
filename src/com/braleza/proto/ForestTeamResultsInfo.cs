/*
 * Defines a protobuf-net message holding one player's result record. It carries uid, camp and team
 * rank, dead, kill, gold and score counts, avatar and name strings, an escape flag, a nested
 * rank-results message, a hero id and a list of skill ids. Every member except the skill list is
 * marked required, so protobuf-net writes it even when it holds zero or false. Tags the class does
 * not declare are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using BattleRankResults = braleza.proto.BattleRankResults;

namespace com.braleza.proto {
  [Serializable, ProtoContract(Name=@"ForestTeamResultsInfo")]
  public class ForestTeamResultsInfo : IExtensible {
    /// <summary>
    /// Written under tag 1 with varint encoding. Because it is required, a uid of 0 is still sent
    /// as a key byte plus one value byte.
    /// </summary>
    private long _uid;
    private int _campType;
    private int _teamRank;
    private int _dead;
    private int _kill;
    private int _gold;
    /// <summary>
    /// These strings have no initializer and start null, unlike RoomPlayer's nickname, which starts
    /// empty.
    /// </summary>
    private string _nickName;
    private int _headIcon;
    private string _headUrl;
    private bool _isEscape;
    private BattleRankResults _brr;
    private readonly List<int> _skillList = new List<int>();
    private string _selfdom;
    private int _heroId;
    private int _score;
    [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    public long uid {
      get { return _uid; }
      set { _uid = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"campType", DataFormat = DataFormat.TwosComplement)]
    public int campType {
      get { return _campType; }
      set { _campType = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"teamRank", DataFormat = DataFormat.TwosComplement)]
    public int teamRank {
      get { return _teamRank; }
      set { _teamRank = value; }
    }
    [ProtoMember(4, IsRequired = true, Name=@"dead", DataFormat = DataFormat.TwosComplement)]
    public int dead {
      get { return _dead; }
      set { _dead = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"kill", DataFormat = DataFormat.TwosComplement)]
    public int kill {
      get { return _kill; }
      set { _kill = value; }
    }
    [ProtoMember(6, IsRequired = true, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    public int gold {
      get { return _gold; }
      set { _gold = value; }
    }
    [ProtoMember(7, IsRequired = true, Name=@"nickName", DataFormat = DataFormat.Default)]
    public string nickName {
      get { return _nickName; }
      set { _nickName = value; }
    }
    [ProtoMember(8, IsRequired = true, Name=@"headIcon", DataFormat = DataFormat.TwosComplement)]
    public int headIcon {
      get { return _headIcon; }
      set { _headIcon = value; }
    }
    [ProtoMember(9, IsRequired = true, Name=@"headUrl", DataFormat = DataFormat.Default)]
    public string headUrl {
      get { return _headUrl; }
      set { _headUrl = value; }
    }
    [ProtoMember(10, IsRequired = true, Name=@"isEscape", DataFormat = DataFormat.Default)]
    public bool isEscape {
      get { return _isEscape; }
      set { _isEscape = value; }
    }
    /// <summary>
    /// Serialized as an embedded length-prefixed message. The field stays null until a caller
    /// assigns it.
    /// </summary>
    [ProtoMember(11, IsRequired = true, Name=@"brr", DataFormat = DataFormat.Default)]
    public BattleRankResults brr {
      get { return _brr; }
      set { _brr = value; }
    }
    /// <summary>
    /// Repeated and not required, so an empty list writes nothing. Each element is its own varint
    /// entry, and a negative skill id takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(12, Name=@"skillList", DataFormat = DataFormat.TwosComplement)]
    public List<int> skillList {
      get { return _skillList; }
    }
    
    /// <summary>
    /// Tags are matched by number, not by declaration order. Renumbering any member breaks reading
    /// data written with the old numbers.
    /// </summary>
    [ProtoMember(13, IsRequired = true, Name=@"selfdom", DataFormat = DataFormat.Default)]
    public string selfdom {
      get { return _selfdom; }
      set { _selfdom = value; }
    }
    [ProtoMember(14, IsRequired = true, Name=@"heroId", DataFormat = DataFormat.TwosComplement)]
    public int heroId {
      get { return _heroId; }
      set { _heroId = value; }
    }
    [ProtoMember(15, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    public int score {
      get { return _score; }
      set { _score = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
