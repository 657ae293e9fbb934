/*
 * Holds a reply to a team invitation: an is_agree flag, a team id, and two embedded USER_INFO
 * messages, originator and agree. Fields equal to their defaults (false, 0 or null) are skipped
 * when serializing, so an instance with nothing set writes no bytes.
 */
using System;
using ProtoBuf;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"Agree_Invite_Client")]
    public class Agree_Invite_Client : IExtensible
    {

        private bool _is_agree;
        [ProtoMember(1, IsRequired = false, Name = @"is_agree", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool is_agree
        {
            get { return _is_agree; }
            set { _is_agree = value; }
        }

        private long _team_id;
        [ProtoMember(2, IsRequired = false, Name = @"team_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        /// <summary>
        /// Starts null, and a null value is not written. A message without tag 3 reads back with
        /// this property still null, so readers must check it before use.
        /// </summary>
        private USER_INFO _originator = null;
        [ProtoMember(3, IsRequired = false, Name = @"originator", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public USER_INFO originator
        {
            get { return _originator; }
            set { _originator = value; }
        }

        private USER_INFO _agree = null;
        [ProtoMember(4, IsRequired = false, Name = @"agree", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public USER_INFO agree
        {
            get { return _agree; }
            set { _agree = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
