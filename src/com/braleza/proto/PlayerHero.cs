/*
 * Pairs a player id, p_id, with a hero_id; both are optional varint fields with a default of 0 and
 * are left out when zero.
 */
using ProtoBuf;
using System;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"PlayerHero")]
    public class PlayerHero : IExtensible
    {
        private long _p_id;
        [ProtoMember(1, IsRequired = false, Name = @"p_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long p_id
        {
            get { return _p_id; }
            set { _p_id = value; }
        }
        /// <summary>
        /// With 0 as the default, a message holding only p_id and a message holding p_id with
        /// hero_id 0 produce the same bytes.
        /// </summary>
        private int _hero_id;
        [ProtoMember(2, IsRequired = false, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
