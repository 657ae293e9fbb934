/*
 * Groups players into two User lists, online under tag 1 and offline under tag 2, plus a list of
 * 64-bit ids under tag 3. The three lists are independent, and nothing here checks that a user or
 * id appears in only one of them.
 */
using System;
using System.Collections.Generic;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerStates")]
  public partial class PlayerStates : global::ProtoBuf.IExtensible
  {
    public PlayerStates() {}
    
    private readonly global::System.Collections.Generic.List<com.braleza.proto.User> _onLines = new global::System.Collections.Generic.List<com.braleza.proto.User>();
    [global::ProtoBuf.ProtoMember(1, Name=@"onLines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.braleza.proto.User> onLines
    {
      // Like the other two lists, this one is exposed only through a getter, so callers add to it
      // in place.
      get { return _onLines; }
    }
  
    private readonly global::System.Collections.Generic.List<com.braleza.proto.User> _offLines = new global::System.Collections.Generic.List<com.braleza.proto.User>();
    [global::ProtoBuf.ProtoMember(2, Name=@"offLines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.braleza.proto.User> offLines
    {
      get { return _offLines; }
    }
  
    /// <summary>
    /// These are repeated longs without IsPacked, so each id is written as its own tagged varint.
    /// Under TwosComplement, a negative id takes the full ten varint bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _id_list = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(3, Name=@"id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> id_list
    {
      get { return _id_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
