/*
 * Defines the DayMissionStatistics protobuf-net contract: a long date, a repeated list of
 * MissionStatus messages, two liveness values, two repeated int lists and a set of int counters.
 * Zero scalars are omitted on write, lists are appended to on read, and undeclared tags are kept
 * in the extension object and written back. Several counters share names with
 * AchievementStatistics but sit under different tags, so the two messages are not interchangeable
 * on the wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.braleza.proto
{
	[Serializable, ProtoContract(Name=@"DayMissionStatistics")]
	public class DayMissionStatistics : IExtensible
	{
		private long _date;
		[ProtoMember(1, IsRequired = false, Name=@"date", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long date
		{
			get { return _date; }
			set { _date = value; }
		}
		/// <summary>
		/// Each element is written as a nested length-delimited message under tag 2, so
		/// protobuf-net must be able to serialize MissionStatus. Reading appends to the existing
		/// list.
		/// </summary>
		private readonly List<MissionStatus> _status = new List<MissionStatus>();
		[ProtoMember(2, Name=@"status", DataFormat = DataFormat.Default)]
		public List<MissionStatus> status
		{
			get { return _status; }
		}
		private int _dayLiveness;
		[ProtoMember(3, IsRequired = false, Name=@"dayLiveness", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int dayLiveness
		{
			get { return _dayLiveness; }
			set { _dayLiveness = value; }
		}
		private int _weekLiveness;
		[ProtoMember(4, IsRequired = false, Name=@"weekLiveness", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int weekLiveness
		{
			get { return _weekLiveness; }
			set { _weekLiveness = value; }
		}
		private readonly List<int> _dayBox = new List<int>();
		/// <summary>
		/// No IsPacked is set, so each int gets its own tag-5 key plus varint. For example, [1, 2]
		/// becomes 0x28 0x01 0x28 0x02.
		/// </summary>
		[ProtoMember(5, Name=@"dayBox", DataFormat = DataFormat.TwosComplement)]
		public List<int> dayBox
		{
			get { return _dayBox; }
		}

		private readonly List<int> _weekBox = new List<int>();
		/// <summary>
		/// Same unpacked layout as dayBox, with key byte 0x30 before each element.
		/// </summary>
		[ProtoMember(6, Name=@"weekBox", DataFormat = DataFormat.TwosComplement)]
		public List<int> weekBox
		{
			get { return _weekBox; }
		}

		private int _forestNum;
		[ProtoMember(7, IsRequired = false, Name=@"forestNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forestNum
		{
			get { return _forestNum; }
			set { _forestNum = value; }
		}
		private int _pveNum;
		[ProtoMember(8, IsRequired = false, Name=@"pveNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int pveNum
		{
			get { return _pveNum; }
			set { _pveNum = value; }
		}
		private int _mvpNum;
		[ProtoMember(9, IsRequired = false, Name=@"mvpNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int mvpNum
		{
			get { return _mvpNum; }
			set { _mvpNum = value; }
		}
		private int _forestWinNum;
		[ProtoMember(10, IsRequired = false, Name=@"forestWinNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forestWinNum
		{
			get { return _forestWinNum; }
			set { _forestWinNum = value; }
		}
		private int _pveAliveNum;
		[ProtoMember(11, IsRequired = false, Name=@"pveAliveNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int pveAliveNum
		{
			get { return _pveAliveNum; }
			set { _pveAliveNum = value; }
		}
		private int _forestWinThreeNum;
		[ProtoMember(12, IsRequired = false, Name=@"forestWinThreeNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int forestWinThreeNum
		{
			get { return _forestWinThreeNum; }
			set { _forestWinThreeNum = value; }
		}
		private int _meleeKillNum;
		[ProtoMember(13, IsRequired = false, Name=@"meleeKillNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int meleeKillNum
		{
			get { return _meleeKillNum; }
			set { _meleeKillNum = value; }
		}
		private int _teamforestNum;
		[ProtoMember(14, IsRequired = false, Name=@"teamforestNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int teamforestNum
		{
			get { return _teamforestNum; }
			set { _teamforestNum = value; }
		}
		private int _meleeNum;
		[ProtoMember(15, IsRequired = false, Name=@"meleeNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int meleeNum
		{
			get { return _meleeNum; }
			set { _meleeNum = value; }
		}
		private int _currentForestWinThreeNum;
		/// <summary>
		/// First tag in this message whose key takes two bytes. Among the int members from tag 7
		/// on, it is the only one without a same-named member in AchievementStatistics.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name=@"currentForestWinThreeNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int currentForestWinThreeNum
		{
			get { return _currentForestWinThreeNum; }
			set { _currentForestWinThreeNum = value; }
		}
		private int _survivalNum;
		[ProtoMember(17, IsRequired = false, Name=@"survivalNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue((int)0)]
		public int survivalNum
		{
			get { return _survivalNum; }
			set { _survivalNum = value; }
		}
		/// <summary>
		/// Keeps undeclared tags read from the wire so a later write emits them again; it is
		/// created only on demand.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
