/*
 * Reports a state value for one user id as a two-field protobuf-net message. Tags this type does
 * not declare are kept through the extension slot.
 */
using System;
using System.ComponentModel;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdataState")]
  public partial class UpdataState : global::ProtoBuf.IExtensible
  {
    public UpdataState() {}
    
    private long _uid;
    /// <summary>
    /// Tag 1 is a 64-bit varint. A uid of 0 and a state of 0 both equal their DefaultValue, so a
    /// message holding only zeros encodes no fields at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _state;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
