/*
 * Defines two protobuf-net message contracts: AchievementStatus, one entry of id, star and time,
 * and AchievementStatistics, which holds a uid, a repeated list of those entries and a run of int
 * counters. On write, each nonzero scalar becomes a varint under its tag and each list entry
 * becomes a nested length-delimited message under tag 2. On read, entries are appended to the
 * existing list. Fields with tags neither class declares are kept in an extension object and
 * written back, so they survive a round trip. Only tag numbers and data formats fix the wire
 * layout; property names do not.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.braleza.proto
{
	/// <summary>
	/// Tags 1 to 3 match id, star and time in DrawAchievementBack, so the same bytes decode into
	/// either type, with DrawAchievementBack's extra fields left at zero.
	/// </summary>
	[Serializable, ProtoContract(Name=@"AchievementStatus")]
	public class AchievementStatus : IExtensible
	{
		private int _id;
		/// <summary>
		/// The binary wire form carries only the tag number, not the Name, so renaming keeps
		/// compatibility but renumbering breaks every reader. With DefaultValue at zero, an id of 0
		/// is not written, so a reader cannot tell zero from absent.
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
		private long _time;
		/// <summary>
		/// TwosComplement is a plain varint. A time of 300 encodes as key 0x18 then 0xAC 0x02, and
		/// any negative value takes ten bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// Holds wire fields whose tags no member declares; Extensible.GetExtensionObject creates
		/// it only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"AchievementStatistics")]
	public class AchievementStatistics : IExtensible
	{
		private long _uid;
		[ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		/// <summary>
		/// Initialized here and get-only, so it is never null. protobuf-net fills it with Add, so
		/// deserializing into an instance that already has entries appends rather than replaces,
		/// and an empty list writes nothing for tag 2.
		/// </summary>
		private readonly List<AchievementStatus> _status = new List<AchievementStatus>();
		[ProtoMember(2, Name=@"status", DataFormat = DataFormat.Default)]
		public List<AchievementStatus> status
		{
			get { return _status; }
		}
		private int _forestNum;
		/// <summary>
		/// The counters from here on are non-required with a zero default, so only nonzero values
		/// reach the wire. Their tags differ from the same-named counters in DayMissionStatistics
		/// (forestNum is 3 here, 7 there), so neither message decodes correctly as the other.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"forestNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forestNum
		{
			get { return _forestNum; }
			set { _forestNum = value; }
		}
		private int _pveNum;
		[ProtoMember(4, IsRequired = false, Name=@"pveNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int pveNum
		{
			get { return _pveNum; }
			set { _pveNum = value; }
		}
		private int _mvpNum;
		[ProtoMember(5, IsRequired = false, Name=@"mvpNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int mvpNum
		{
			get { return _mvpNum; }
			set { _mvpNum = value; }
		}
		private int _forestWinNum;
		[ProtoMember(6, IsRequired = false, Name=@"forestWinNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forestWinNum
		{
			get { return _forestWinNum; }
			set { _forestWinNum = value; }
		}
		private int _pveAliveNum;
		[ProtoMember(7, IsRequired = false, Name=@"pveAliveNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int pveAliveNum
		{
			get { return _pveAliveNum; }
			set { _pveAliveNum = value; }
		}
		private int _forestWinThreeNum;
		[ProtoMember(8, IsRequired = false, Name=@"forestWinThreeNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forestWinThreeNum
		{
			get { return _forestWinThreeNum; }
			set { _forestWinThreeNum = value; }
		}
		private int _meleeKillNum;
		[ProtoMember(9, IsRequired = false, Name=@"meleeKillNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int meleeKillNum
		{
			get { return _meleeKillNum; }
			set { _meleeKillNum = value; }
		}
		private int _teamforestNum;
		[ProtoMember(10, IsRequired = false, Name=@"teamforestNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int teamforestNum
		{
			get { return _teamforestNum; }
			set { _teamforestNum = value; }
		}
		private int _friendNum;
		[ProtoMember(11, IsRequired = false, Name=@"friendNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int friendNum
		{
			get { return _friendNum; }
			set { _friendNum = value; }
		}
		private int _totalLoginDays;
		[ProtoMember(12, IsRequired = false, Name=@"totalLoginDays", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int totalLoginDays
		{
			get { return _totalLoginDays; }
			set { _totalLoginDays = value; }
		}
		private int _goldNum;
		[ProtoMember(13, IsRequired = false, Name=@"goldNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int goldNum
		{
			get { return _goldNum; }
			set { _goldNum = value; }
		}
		private int _heroNum;
		[ProtoMember(14, IsRequired = false, Name=@"heroNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int heroNum
		{
			get { return _heroNum; }
			set { _heroNum = value; }
		}
		private int _totalmvpNum;
		[ProtoMember(15, IsRequired = false, Name=@"totalmvpNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int totalmvpNum
		{
			get { return _totalmvpNum; }
			set { _totalmvpNum = value; }
		}
		private int _totalkillNum;
		/// <summary>
		/// From tag 16 on, the field key needs two bytes, since a one-byte key holds tags only up
		/// to 15; tag 16 as a varint field encodes as 0x80 0x01.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name=@"totalkillNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int totalkillNum
		{
			get { return _totalkillNum; }
			set { _totalkillNum = value; }
		}
		private int _rank;
		[ProtoMember(17, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private int _loadPictureNum;
		[ProtoMember(18, IsRequired = false, Name=@"loadPictureNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int loadPictureNum
		{
			get { return _loadPictureNum; }
			set { _loadPictureNum = value; }
		}
		private int _totalPickHpNum;
		[ProtoMember(19, IsRequired = false, Name=@"totalPickHpNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int totalPickHpNum
		{
			get { return _totalPickHpNum; }
			set { _totalPickHpNum = value; }
		}
		private int _totalPickExpNum;
		[ProtoMember(20, IsRequired = false, Name=@"totalPickExpNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int totalPickExpNum
		{
			get { return _totalPickExpNum; }
			set { _totalPickExpNum = value; }
		}
		private int _legendaryNum;
		[ProtoMember(21, IsRequired = false, Name=@"legendaryNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int legendaryNum
		{
			get { return _legendaryNum; }
			set { _legendaryNum = value; }
		}
		private int _meleeNum;
		[ProtoMember(22, IsRequired = false, Name=@"meleeNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int meleeNum
		{
			get { return _meleeNum; }
			set { _meleeNum = value; }
		}
		private int _survivalNum;
		[ProtoMember(23, IsRequired = false, Name=@"survivalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int survivalNum
		{
			get { return _survivalNum; }
			set { _survivalNum = value; }
		}
		/// <summary>
		/// Extension storage is per instance, so each nested status entry keeps its own.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
