/*
 * Holds one diamond purchase offer as a protobuf-net message of seven optional numeric fields,
 * tagged 1 to 7 in declaration order, plus a slot for fields this type does not declare. Each
 * property only reads or writes its backing field, and the serializer reaches the data through
 * those properties, so no value range is checked here.
 */
using System;
using System.ComponentModel;
				using ProtoBuf;

namespace com.braleza.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiamondInfo")]
  public partial class DiamondInfo : global::ProtoBuf.IExtensible
  {
    public DiamondInfo() {}
    
    private int _diamondNum;
    /// <summary>
    /// Tag 1 is optional with a DefaultValue of 0, so a count of 0 is left out of the encoded
    /// message. A reader still gets 0, because the backing field starts at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamondNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamondNum
    {
      get { return _diamondNum; }
      set { _diamondNum = value; }
    }
    private int _Rmb;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Rmb
    {
      get { return _Rmb; }
      set { _Rmb = value; }
    }
    private double _discount;
    /// <summary>
    /// Tags 3 and 4 are doubles, so fractional values survive the round trip. As with the integer
    /// fields, 0.0 equals the DefaultValue and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double discount
    {
      get { return _discount; }
      set { _discount = value; }
    }
    private double _give;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"give", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double give
    {
      get { return _give; }
      set { _give = value; }
    }
    private int _limitBuyNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"limitBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitBuyNum
    {
      get { return _limitBuyNum; }
      set { _limitBuyNum = value; }
    }
    private int _firstBuy;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"firstBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstBuy
    {
      get { return _firstBuy; }
      set { _firstBuy = value; }
    }
    private int _originalRmb;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"originalRmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int originalRmb
    {
      get { return _originalRmb; }
      set { _originalRmb = value; }
    }
    /// <summary>
    /// GetExtensionObject creates this when createIfMissing is true. Fields read from the wire with
    /// tags other than 1 to 7 are kept here and written back rather than dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
