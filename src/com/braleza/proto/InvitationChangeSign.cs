/*
 * Defines InvitationChangeSign, a protobuf-net message with one int rewardSign under tag 1 and an
 * errCode under tag 2. Both are omitted from the wire when zero.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.braleza.proto
{
	[Serializable, ProtoContract(Name=@"InvitationChangeSign")]
	public class InvitationChangeSign : IExtensible
	{
		private int _rewardSign;
		/// <summary>
		/// Unlike GetInvitationInfo, where rewardSign is a repeated list under tag 4, here it is a
		/// single int under tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"rewardSign", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rewardSign
		{
			get { return _rewardSign; }
			set { _rewardSign = value; }
		}
		private int _errCode;
		[ProtoMember(2, IsRequired = false, Name=@"errCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int errCode
		{
			get { return _errCode; }
			set { _errCode = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
