/*
 * Defines a protobuf-net message pairing a camp type number with a list of room players. Fields
 * the class does not declare are kept in the extension object, so they survive being written out
 * again.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace com.braleza.proto {
  [Serializable, ProtoContract(Name=@"Camp")]
  public class Camp : IExtensible {
    private int _campType;
    /// <summary>
    /// Read-only and never null. Deserialization appends each received member to this existing list
    /// rather than replacing it.
    /// </summary>
    private readonly List<BaseRoomPlayer> _member = new List<BaseRoomPlayer>();
    [ProtoMember(1, IsRequired = false, Name=@"campType", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int campType {
      get { return _campType; }
      set { _campType = value; }
    }
    [ProtoMember(2, Name=@"member", DataFormat = DataFormat.Default)]
    public List<BaseRoomPlayer> member {
      get { return _member; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
