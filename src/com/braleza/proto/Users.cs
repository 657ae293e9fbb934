/*
 * Wraps a repeated list of User messages under tag 1, so a set of users travels as one
 * protobuf-net message.
 */
using System;
using System.Collections.Generic;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Users")]
  public partial class Users : global::ProtoBuf.IExtensible
  {
    public Users() {}
    
    /// <summary>
    /// The list is readonly and never null, and entries are added to it in place. They are written
    /// to the wire in the order the list holds them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.braleza.proto.User> _userList = new global::System.Collections.Generic.List<com.braleza.proto.User>();
    [global::ProtoBuf.ProtoMember(1, Name=@"userList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.braleza.proto.User> userList
    {
      get { return _userList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
