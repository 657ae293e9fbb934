/*
 * Protocol-buffer message carrying a 32-bit bufId, a 64-bit uid and an x/z float pair, all
 * optional, with unknown fields kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.braleza.proto
{
    [Serializable]
    [ProtoContract(Name="UseCard")]
    public class UseCard : IExtensible
    {
        private int _bufId;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative bufId costs ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="bufId")]
        [DefaultValue(0)]
        public int bufId
        {
            get { return this._bufId; }
            set { this._bufId = value; }
        }

        private long _uid;
        /// <summary>
        /// The default of 0 lets the serializer skip uid when it is zero.
        /// </summary>
        [ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="uid")]
        [DefaultValue(0L)]
        public long uid
        {
            get { return this._uid; }
            set { this._uid = value; }
        }

        private float _x;
        /// <summary>
        /// FixedSize stores each float as four bytes rather than as a varint.
        /// </summary>
        [ProtoMember(3, IsRequired=false, DataFormat=DataFormat.FixedSize, Name="x")]
        [DefaultValue(0f)]
        public float x
        {
            get { return this._x; }
            set { this._x = value; }
        }

        private float _z;
        [ProtoMember(4, IsRequired=false, DataFormat=DataFormat.FixedSize, Name="z")]
        [DefaultValue(0f)]
        public float z
        {
            get { return this._z; }
            set { this._z = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// The extension store is created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
