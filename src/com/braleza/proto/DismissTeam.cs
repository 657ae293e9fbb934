/*
 * Carries a single team id under tag 1. A team id of 0 matches the default and is left out, so the
 * message then serializes to no bytes beyond any kept unknown fields.
 */
using System;
using ProtoBuf;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"DismissTeam")]
    public class DismissTeam : IExtensible
    {

        private long _team_id;
        [ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
