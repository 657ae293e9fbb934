/*
 * Wraps a repeated list of DiamondInfo offers under tag 1, so the whole list travels as one
 * protobuf-net message.
 */
using System;
using System.Collections.Generic;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiamondInfoList")]
  public partial class DiamondInfoList : global::ProtoBuf.IExtensible
  {
    public DiamondInfoList() {}
    
    /// <summary>
    /// The list is readonly and created with the object, so the property never returns null.
    /// Decoding adds each element to this same list, and callers fill it with Add rather than by
    /// assignment.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.braleza.proto.DiamondInfo> _diamondInfoList = new global::System.Collections.Generic.List<com.braleza.proto.DiamondInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"diamondInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.braleza.proto.DiamondInfo> diamondInfoList
    {
      get { return _diamondInfoList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
