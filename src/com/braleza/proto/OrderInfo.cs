/*
 * Carries one payment order record as a protobuf-net message: three strings and an integer amount
 * under tags 1 to 4. Tags this type does not declare are kept through the extension slot.
 */
using System;
using System.ComponentModel;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderInfo")]
  public partial class OrderInfo : global::ProtoBuf.IExtensible
  {
    public OrderInfo() {}
    
    /// <summary>
    /// Each string field starts as string.Empty to match its DefaultValue of "". An untouched or
    /// emptied field is therefore not written, and it reads back as empty rather than null.
    /// </summary>
    private string _channel = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private string _order_id = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string order_id
    {
      get { return _order_id; }
      set { _order_id = value; }
    }
    private int _amount;
    /// <summary>
    /// The amount is a plain varint under tag 3, and a value of 0 equals the default and is
    /// omitted. pay_date below is held as free text and is not parsed into a date.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private string _pay_date = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pay_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string pay_date
    {
      get { return _pay_date; }
      set { _pay_date = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
