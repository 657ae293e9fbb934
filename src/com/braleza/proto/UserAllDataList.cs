/*
 * Holds a repeated list of UserAllData records under tag 1, so they can be sent or stored as one
 * protobuf-net message.
 */
using System;
using System.Collections.Generic;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserAllDataList")]
  public partial class UserAllDataList : global::ProtoBuf.IExtensible
  {
    public UserAllDataList() {}
    
    /// <summary>
    /// The list is created once with the object and is never null. Decoding adds each nested
    /// UserAllData to it, so callers fill it with Add or AddRange.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.braleza.proto.UserAllData> _userAllDataList = new global::System.Collections.Generic.List<com.braleza.proto.UserAllData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"userAllDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.braleza.proto.UserAllData> userAllDataList
    {
      get { return _userAllDataList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
