/*
 * Defines ShopGood, the protobuf-net message for one entry of Shop.good, with int, long and string
 * members under tags 1, 2 and 4 through 14. No member uses tag 3, so a field 3 arriving on the
 * wire lands in the extension object and is written back unchanged. Cost members are strings, so
 * any numeric use of them falls to the caller.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.braleza.proto
{
	[Serializable, ProtoContract(Name=@"ShopGood")]
	public class ShopGood : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _itemId;
		[ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		private string _name = "";
		/// <summary>
		/// Numbering skips 3 here; a member given tag 3 would start reading whatever peers already
		/// send under that number.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _desc = "";
		[ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _icon = "";
		[ProtoMember(6, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private int _type;
		[ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _goldCost = "";
		/// <summary>
		/// Costs travel as length-delimited UTF-8 strings, not varints, so readers must parse them.
		/// As with every string here, the initializer must match DefaultValue, because a value
		/// equal to DefaultValue is not written.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"goldCost", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string goldCost
		{
			get { return _goldCost; }
			set { _goldCost = value; }
		}
		private string _gemCost = "";
		[ProtoMember(9, IsRequired = false, Name=@"gemCost", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string gemCost
		{
			get { return _gemCost; }
			set { _gemCost = value; }
		}
		private string _tip = "";
		[ProtoMember(10, IsRequired = false, Name=@"tip", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string tip
		{
			get { return _tip; }
			set { _tip = value; }
		}
		private long _deadline;
		/// <summary>
		/// Stored as a varint long, so a negative deadline would take ten bytes on the wire.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"deadline", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long deadline
		{
			get { return _deadline; }
			set { _deadline = value; }
		}
		private int _skillId;
		[ProtoMember(12, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private int _buffId;
		[ProtoMember(13, IsRequired = false, Name=@"buffId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buffId
		{
			get { return _buffId; }
			set { _buffId = value; }
		}
		private int _sellType;
		/// <summary>
		/// Highest declared tag, 14; it still fits a one-byte key, 14 shifted left by 3 giving
		/// 0x70.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name=@"sellType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sellType
		{
			get { return _sellType; }
			set { _sellType = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Extension data is per instance, so each ShopGood in Shop.good keeps its own undeclared
		/// fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
