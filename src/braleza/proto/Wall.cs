/*
 * Describes one wall placed on a Map: a position given by two floats, an integer field yAngel and
 * an integer length. All four are optional fields that are dropped from the output when zero.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace braleza.proto
{
    [Serializable, ProtoContract(Name = @"Wall")]
    public class Wall : IExtensible
    {
        private float _x;
        /// <summary>
        /// FixedSize keeps the float as four raw bytes on the wire, so every non-zero x costs the
        /// same size whatever its value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _z;
        [ProtoMember(2, IsRequired = false, Name = @"z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float z
        {
            get { return _z; }
            set { _z = value; }
        }
        /// <summary>
        /// Encoded as a TwosComplement varint: a yAngel of 90 is written as one byte, while -90
        /// takes ten.
        /// </summary>
        private int _yAngel;
        [ProtoMember(3, IsRequired = false, Name = @"yAngel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int yAngel
        {
            get { return _yAngel; }
            set { _yAngel = value; }
        }
        private int _length;
        [ProtoMember(4, IsRequired = false, Name = @"length", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int length
        {
            get { return _length; }
            set { _length = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
