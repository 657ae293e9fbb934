/*
 * Pairs a skills string with a hero id as a two-field protobuf-net message. Unlike most fields in
 * these messages, both are marked required.
 */
using System;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PerferSkills")]
  public partial class PerferSkills : global::ProtoBuf.IExtensible
  {
    public PerferSkills() {}
    
    /// <summary>
    /// This field starts as null rather than empty. Because it is required, it is written even when
    /// it holds an empty string, and heroId below is written even when it is 0.
    /// </summary>
    private string _skills;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string skills
    {
      get { return _skills; }
      set { _skills = value; }
    }
    private int _heroId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
