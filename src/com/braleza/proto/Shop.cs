/*
 * Wraps a repeated list of ShopGood messages under tag 1, each written as a nested
 * length-delimited message; an empty list yields an empty message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace com.braleza.proto
{
	[Serializable, ProtoContract(Name=@"Shop")]
	public class Shop : IExtensible
	{
		/// <summary>
		/// Get-only, so it is never null; deserializing appends entries in wire order.
		/// </summary>
		private readonly List<ShopGood> _good = new List<ShopGood>();
		[ProtoMember(1, Name=@"good", DataFormat = DataFormat.Default)]
		public List<ShopGood> good
		{
			get { return _good; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
