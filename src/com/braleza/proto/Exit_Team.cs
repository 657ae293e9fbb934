/*
 * Carries a team id, a player id, a mast_id and an is_kick flag, all optional with zero or false
 * defaults. Because default values are skipped, a receiver cannot tell an id of 0 from an id that
 * was never set. Likewise, is_kick false cannot be told apart from an absent flag.
 */
using System;
using ProtoBuf;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"Exit_Team")]
    public class Exit_Team : IExtensible
    {

        private long _team_id;
        [ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        private long _player;
        [ProtoMember(2, IsRequired = false, Name = @"player", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long player
        {
            get { return _player; }
            set { _player = value; }
        }

        private long _mast_id;
        [ProtoMember(3, IsRequired = false, Name = @"mast_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long mast_id
        {
            get { return _mast_id; }
            set { _mast_id = value; }
        }

        /// <summary>
        /// DataFormat.Default for a bool writes a one-byte varint, 1 for true. False is not written
        /// at all because it equals the default.
        /// </summary>
        private bool _is_kick;
        [ProtoMember(4, IsRequired = false, Name = @"is_kick", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool is_kick
        {
            get { return _is_kick; }
            set { _is_kick = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
