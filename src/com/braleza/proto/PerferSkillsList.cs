/*
 * Bundles any number of PerferSkills entries into one protobuf-net message. Each entry is encoded
 * as a nested message under tag 1.
 */
using System;
using System.Collections.Generic;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PerferSkillsList")]
  public partial class PerferSkillsList : global::ProtoBuf.IExtensible
  {
    public PerferSkillsList() {}
    
    /// <summary>
    /// The list has only a getter and is readonly, so it is never replaced. Decoding appends to it,
    /// and merging into an existing instance adds to the entries already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.braleza.proto.PerferSkills> _perferSkills = new global::System.Collections.Generic.List<com.braleza.proto.PerferSkills>();
    [global::ProtoBuf.ProtoMember(1, Name=@"perferSkills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.braleza.proto.PerferSkills> perferSkills
    {
      get { return _perferSkills; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
