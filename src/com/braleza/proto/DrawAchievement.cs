/*
 * Defines two protobuf-net contracts that share tags 1 and 2 for id and star; DrawAchievementBack
 * adds time, gold, gem and errorCode. Because the tags line up, DrawAchievement bytes decode as a
 * DrawAchievementBack with the added fields at zero. Reading the reverse way keeps tags 3 to 6 in
 * the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.braleza.proto
{
	[Serializable, ProtoContract(Name=@"DrawAchievement")]
	public class DrawAchievement : IExtensible
	{
		private int _id;
		/// <summary>
		/// Zero is the default, so an id of 0 produces no bytes and an empty message reads back as
		/// 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _star;
		[ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Tags 1 to 3 also match AchievementStatus, so its bytes decode into that type, with gold, gem
	/// and errorCode kept as extension data there.
	/// </summary>
	[Serializable, ProtoContract(Name=@"DrawAchievementBack")]
	public class DrawAchievementBack : IExtensible
	{
		private int _id;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _star;
		[ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
		private long _time;
		[ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		private int _gold;
		[ProtoMember(4, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _gem;
		[ProtoMember(5, IsRequired = false, Name=@"gem", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gem
		{
			get { return _gem; }
			set { _gem = value; }
		}
		private int _errorCode;
		/// <summary>
		/// Because zero is never written, a message with errorCode 0 is byte-for-byte the same as
		/// one that omits it.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"errorCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int errorCode
		{
			get { return _errorCode; }
			set { _errorCode = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
