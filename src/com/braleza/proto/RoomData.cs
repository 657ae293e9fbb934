using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.braleza.proto
{
    /// <summary>
    /// A player's entry in a room's camp; only the uid is carried.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BaseRoomPlayer")]
    public class BaseRoomPlayer : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A player's row in a room's ranking; only the uid is carried.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RankData")]
    public class RankData : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The room a battle is held in. No field is read by the client.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RoomInfo")]
    public class RoomInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One user's entry in a list of user data; only the uid is carried.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UserAllData")]
    public class UserAllData : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The state of one daily mission; only the mission id is carried.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MissionStatus")]
    public class MissionStatus : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
