/*
 * Defines the GetInvitationInfo protobuf-net contract: a progress value, two strings, a repeated
 * int list and a bool flag. Undeclared tags are kept in the extension object and written back.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.braleza.proto
{
	[Serializable, ProtoContract(Name=@"GetInvitationInfo")]
	public class GetInvitationInfo : IExtensible
	{
		private int _progress;
		[ProtoMember(1, IsRequired = false, Name=@"progress", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int progress
		{
			get { return _progress; }
			set { _progress = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue must stay equal: protobuf-net omits a value equal to
		/// DefaultValue on write and leaves the field at its initializer on read, so a mismatch
		/// would change a sent value on receipt.
		/// </summary>
		private string _invitationCode = "";
		[ProtoMember(2, IsRequired = false, Name=@"invitationCode", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string invitationCode
		{
			get { return _invitationCode; }
			set { _invitationCode = value; }
		}
		private string _appUrl = "";
		[ProtoMember(3, IsRequired = false, Name=@"appUrl", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string appUrl
		{
			get { return _appUrl; }
			set { _appUrl = value; }
		}
		private readonly List<int> _rewardSign = new List<int>();
		/// <summary>
		/// Unpacked repeated int: each element gets its own key byte 0x20, and reading appends to
		/// what the list already holds.
		/// </summary>
		[ProtoMember(4, Name=@"rewardSign", DataFormat = DataFormat.TwosComplement)]
		public List<int> rewardSign
		{
			get { return _rewardSign; }
		}
		private bool _isExchanged = default(bool);
		/// <summary>
		/// True is written as varint 1; false equals DefaultValue and is omitted.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"isExchanged", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool isExchanged
		{
			get { return _isExchanged; }
			set { _isExchanged = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
