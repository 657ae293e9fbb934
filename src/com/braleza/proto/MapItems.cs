/*
 * Protocol-buffer message holding a repeated field 1 of Item entries, with unknown fields kept
 * through the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.braleza.proto
{
    [Serializable]
    [ProtoContract(Name="MapItems")]
    public class MapItems : IExtensible
    {
        /// <summary>
        /// The list is getter-only and created up front, so deserialization appends into this same
        /// list and the property is never null.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();
        [ProtoMember(1, DataFormat=DataFormat.Default, Name="items")]
        public List<Item> items
        {
            get { return this._items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
