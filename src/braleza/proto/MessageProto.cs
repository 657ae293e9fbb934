/*
 * Declares protobuf enums for room state, buff state and team, each numbered from 1, so
 * default(T), which is 0, names no member.
 */
namespace braleza.proto
{

	/// <summary>
	/// The Name given to ProtoContract and ProtoEnum is the schema name protobuf-net uses, and here
	/// it equals the C# identifier.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RoomState")]
	public enum RoomState
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"OPEN", Value=1)]
		OPEN = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"CLOSED", Value=2)]
		CLOSED = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"DESTORYED", Value=3)]
		DESTORYED = 3
	}


	/// <summary>
	/// This BuffState has no AddBullet, so value 4 from com.braleza.proto.BuffState names no
	/// member here.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BuffState")]
	public enum BuffState
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Create", Value=1)]
		Create = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Destroy", Value=2)]
		Destroy = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"Update", Value=3)]
		Update = 3
	}


	[global::ProtoBuf.ProtoContract(Name=@"TeamName")]
	public enum TeamName
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"RED", Value=1)]
		RED = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"YELLOW", Value=2)]
		YELLOW = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"BLUE", Value=3)]
		BLUE = 3,
				
		/// <summary>
		/// NULL is an ordinary member at 4, not the zero default of a TeamName variable.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"NULL", Value=4)]
		NULL = 4
	}

}
