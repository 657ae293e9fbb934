/*
 * Describes a user's payment state under tags 1 to 4: a user id, a total paid, a list of
 * DiamondInfo offers and a status string. The offers use the same DiamondInfo message that
 * DiamondInfoList carries, so one offer type serves both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPayInfo")]
  public partial class UserPayInfo : global::ProtoBuf.IExtensible
  {
    public UserPayInfo() {}
    
    private long _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _totalPay;
    /// <summary>
    /// totalPay is a 32-bit int, and a value of 0 equals the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"totalPay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalPay
    {
      get { return _totalPay; }
      set { _totalPay = value; }
    }
    /// <summary>
    /// Tag 3 holds repeated nested messages in a readonly list. Both decoding and callers fill this
    /// list in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.braleza.proto.DiamondInfo> _diamondInfoList = new global::System.Collections.Generic.List<com.braleza.proto.DiamondInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"diamondInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.braleza.proto.DiamondInfo> diamondInfoList
    {
      get { return _diamondInfoList; }
    }
  
    /// <summary>
    /// Starts as string.Empty, so an unset status is omitted and reads back as empty, not null.
    /// </summary>
    private string _UserDiamondStatus = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"UserDiamondStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string UserDiamondStatus
    {
      get { return _UserDiamondStatus; }
      set { _UserDiamondStatus = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
