/*
 * Describes a rectangular map as a protobuf-net message: two integer sizes, xSize and zSize, and a
 * list of Wall messages, each written as an embedded sub-message under tag 3. Unknown fields read
 * from the wire are kept in the extension object, so a later serialize writes them back.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace braleza.proto
{
    [Serializable, ProtoContract(Name = @"Map")]
    public class Map : IExtensible
    {
        private int _xSize;
        [ProtoMember(1, IsRequired = false, Name = @"xSize", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int xSize
        {
            get { return _xSize; }
            set { _xSize = value; }
        }
        private int _zSize;
        [ProtoMember(2, IsRequired = false, Name = @"zSize", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int zSize
        {
            get { return _zSize; }
            set { _zSize = value; }
        }
        /// <summary>
        /// Readonly and getter-only, so the list is never null, and deserializing into an existing
        /// instance adds to whatever walls it already holds.
        /// </summary>
        private readonly List<Wall> _wall = new List<Wall>();
        [ProtoMember(3, Name = @"wall", DataFormat = DataFormat.Default)]
        public List<Wall> wall
        {
            get { return _wall; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
