/*
 * Answers an invitation with an integer agreeState plus three long ids for the team, the
 * originator and the agreeing side, all optional varint fields. Unlike Agree_Invite_Client, it
 * carries only ids, not embedded USER_INFO messages.
 */
using System;
using ProtoBuf;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"InviteResponse")]
    public class InviteResponse : IExtensible
    {
        /// <summary>
        /// A plain int, not an enum, so any value is accepted on read; the meaning of particular
        /// states is not defined in this class. 0 is the default and is never written.
        /// </summary>
        private int _agreeState;
        [ProtoMember(1, IsRequired = false, Name = @"agreeState", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int agreeState
        {
            get { return _agreeState; }
            set { _agreeState = value; }
        }
        private long _team_id;
        [ProtoMember(2, IsRequired = false, Name = @"team_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        private long _originatorId;
        [ProtoMember(3, IsRequired = false, Name = @"originatorId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long originatorId
        {
            get { return _originatorId; }
            set { _originatorId = value; }
        }
        private long _agreeId;
        [ProtoMember(4, IsRequired = false, Name = @"agreeId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long agreeId
        {
            get { return _agreeId; }
            set { _agreeId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
