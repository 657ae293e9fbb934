/*
 * Carries one player id, p_id, under tag 1 as a varint. An id of 0 is the default and is omitted,
 * so such a message reads back as p_id 0.
 */
using System;
using ProtoBuf;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"Kick")]
    public class Kick : IExtensible
    {

        private long _p_id;
        [ProtoMember(1, IsRequired = false, Name = @"p_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long p_id
        {
            get { return _p_id; }
            set { _p_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
