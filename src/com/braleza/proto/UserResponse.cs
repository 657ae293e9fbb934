/*
 * Returns the outcome of a user request: an info string, an optional User and a status code, under
 * tags 1 to 3.
 */
using System;
using System.ComponentModel;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserResponse")]
  public partial class UserResponse : global::ProtoBuf.IExtensible
  {
    public UserResponse() {}
    
    private string _responseInfo = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"responseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string responseInfo
    {
      get { return _responseInfo; }
      set { _responseInfo = value; }
    }
    private com.braleza.proto.User _user;
    /// <summary>
    /// With a DefaultValue of null, a response without a user leaves tag 2 out. A reader then sees
    /// user as null, so callers must check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.braleza.proto.User user
    {
      get { return _user; }
      set { _user = value; }
    }
    private int _status;
    /// <summary>
    /// The status is required, so unlike the other two fields it is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
