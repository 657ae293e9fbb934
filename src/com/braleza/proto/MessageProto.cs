/*
 * Declares the protobuf enums for this namespace: room and role kinds, buff states, item kinds,
 * skill fields, and application and mail statuses. Each ProtoEnum attribute repeats its member's
 * name and value, which protobuf-net uses to map wire numbers to members. Every enum here except
 * MailStatus begins at 1, and none has gaps.
 */
namespace com.braleza.proto
{

	/// <summary>
	/// Four room kinds, numbered 1 to 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RoomType")]
	public enum RoomType
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Melee", Value=1)]
		Melee = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"CongLin", Value=2)]
		CongLin = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"EndLess", Value=3)]
		EndLess = 3,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Survival", Value=4)]
		Survival = 4
	}


	/// <summary>
	/// Values 1 to 3 name Player, Robot and Monster, and values 4 to 6 name the box kinds, so one
	/// enum covers both families.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RoleType")]
	public enum RoleType
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Player", Value=1)]
		Player = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Robot", Value=2)]
		Robot = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Monster", Value=3)]
		Monster = 3,
				
		[global::ProtoBuf.ProtoEnum(Name=@"BuffBox", Value=4)]
		BuffBox = 4,
				
		[global::ProtoBuf.ProtoEnum(Name=@"BoomBox", Value=5)]
		BoomBox = 5,
				
		[global::ProtoBuf.ProtoEnum(Name=@"SKillBox", Value=6)]
		SKillBox = 6
	}


	/// <summary>
	/// This BuffState adds AddBullet = 4, while the BuffState in braleza.proto stops at Update =
	/// 3, so the two are not interchangeable.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BuffState")]
	public enum BuffState
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Create", Value=1)]
		Create = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Destroy", Value=2)]
		Destroy = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Update", Value=3)]
		Update = 3,
				
		[global::ProtoBuf.ProtoEnum(Name=@"AddBullet", Value=4)]
		AddBullet = 4
	}


	/// <summary>
	/// Seven item kinds numbered 1 to 7, so Power, at 7, is the largest defined value.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ItemType")]
	public enum ItemType
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Exp", Value=1)]
		Exp = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Hp", Value=2)]
		Hp = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"BigExp", Value=3)]
		BigExp = 3,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Buffer", Value=4)]
		Buffer = 4,
				
		[global::ProtoBuf.ProtoEnum(Name=@"SpeedPoint", Value=5)]
		SpeedPoint = 5,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Skill", Value=6)]
		Skill = 6,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Power", Value=7)]
		Power = 7
	}


	/// <summary>
	/// Numbered 1 to 8; as with any C# enum, casting 0 or 9 gives an unnamed value instead of
	/// throwing.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"SkillField")]
	public enum SkillField
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"RiyanHurt", Value=1)]
		RiyanHurt = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"RiyanRadius", Value=2)]
		RiyanRadius = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"TailFollowAngle", Value=3)]
		TailFollowAngle = 3,
				
		[global::ProtoBuf.ProtoEnum(Name=@"BulletNum", Value=4)]
		BulletNum = 4,
				
		[global::ProtoBuf.ProtoEnum(Name=@"FanshangHurt", Value=5)]
		FanshangHurt = 5,
				
		[global::ProtoBuf.ProtoEnum(Name=@"SubDamage", Value=6)]
		SubDamage = 6,
				
		[global::ProtoBuf.ProtoEnum(Name=@"SubDistance", Value=7)]
		SubDistance = 7,
				
		[global::ProtoBuf.ProtoEnum(Name=@"HuanraojianRadius", Value=8)]
		HuanraojianRadius = 8
	}


	/// <summary>
	/// Undetermined is 1, not 0, so a newly declared ApplyStatus variable holds an unnamed 0 rather
	/// than Undetermined.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ApplyStatus")]
	public enum ApplyStatus
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Undetermined", Value=1)]
		Undetermined = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Accept", Value=2)]
		Accept = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Reject", Value=3)]
		Reject = 3
	}


	/// <summary>
	/// MailType.System is reached through the enum name, so the member does not clash with the
	/// System namespace.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MailType")]
	public enum MailType
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"System", Value=1)]
		System = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Friend", Value=2)]
		Friend = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"MessageCenter", Value=3)]
		MessageCenter = 3
	}


	[global::ProtoBuf.ProtoContract(Name=@"MailStatus")]
	public enum MailStatus
	{
			
		/// <summary>
		/// This is the only zero member in the file, so a new MailStatus variable already reads as
		/// Unread.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"Unread", Value=0)]
		Unread = 0,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Readed", Value=1)]
		Readed = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Received", Value=2)]
		Received = 2
	}

}
