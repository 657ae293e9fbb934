/*
 * Lists error codes for protobuf messages, numbered 1 to 3, so default(ErrorCode), which is 0,
 * names no member.
 */
namespace ErrorProto
{

	[global::ProtoBuf.ProtoContract(Name=@"ErrorCode")]
	public enum ErrorCode
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"RoomClosed", Value=1)]
		RoomClosed = 1,
				
		[global::ProtoBuf.ProtoEnum(Name=@"NoRoom", Value=2)]
		NoRoom = 2,
				
		[global::ProtoBuf.ProtoEnum(Name=@"RoomIsFull", Value=3)]
		RoomIsFull = 3
	}


}
