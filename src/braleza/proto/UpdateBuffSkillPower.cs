/*
 * Carries two repeated integer fields, card_id and value, as separate lists. Nothing in the class
 * keeps their lengths equal or links an entry in one list to an entry in the other.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace braleza.proto
{
    [Serializable, ProtoContract(Name = @"UpdateBuffSkillPower")]
    public class UpdateBuffSkillPower : IExtensible
    {
        /// <summary>
        /// Without IsPacked, each element is written as its own tagged varint, and a negative
        /// number takes ten bytes.
        /// </summary>
        private readonly List<int> _card_id = new List<int>();
        [ProtoMember(1, Name = @"card_id", DataFormat = DataFormat.TwosComplement)]
        public List<int> card_id
        {
            get { return _card_id; }
        }
        private readonly List<int> _value = new List<int>();
        [ProtoMember(2, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        public List<int> value
        {
            get { return _value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
