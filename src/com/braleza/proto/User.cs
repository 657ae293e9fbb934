/*
 * Defines the account-related messages: the full User record, plus smaller ones for a new
 * nickname, a gold and gem pair, a friend lookup by uid, a profile change, and two id lists, one
 * of strings and one of longs. Each class is an independent protobuf-net contract with its own tag
 * numbering from 1 and its own store of unknown fields. Most fields are optional and skipped at
 * their defaults. FindFriend and ChangeUserInfo instead mark every field required, so each is
 * written even when zero or empty.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace com.braleza.proto
{
    /// <summary>
    /// The account as the server keeps it: id, nickname, sex and money. A field equal to its
    /// default is not sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"User")]
    public class User : IExtensible
    {
        /// <summary>
        /// Tags 1 to 5 fix the wire layout. Renumbering any of them breaks reading of data written
        /// with the previous numbers, even if the property names stay the same.
        /// </summary>
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _nickname = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"nickname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        private int _sex;
        [ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        /// <summary>
        /// gold and gem share names with MoneyData but not tags: here they are tags 4 and 5, while
        /// MoneyData uses 1 and 2, so the two messages are not interchangeable on the wire.
        /// </summary>
        private int _gold;
        [ProtoMember(4, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _gem;
        [ProtoMember(5, IsRequired = false, Name = @"gem", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gem
        {
            get { return _gem; }
            set { _gem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one nickname string under tag 1; an empty nickname equals the default and is not
    /// written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NewNickname")]
    public class NewNickname : IExtensible
    {
        private string _nickname = string.Empty;
        [ProtoMember(1, IsRequired = false, Name = @"nickname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds just the gold and gem amounts as optional varints. A value of 0 is omitted, and a
    /// negative amount would take ten bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MoneyData")]
    public class MoneyData : IExtensible
    {
        private int _gold;
        [ProtoMember(1, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _gem;
        [ProtoMember(2, IsRequired = false, Name = @"gem", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gem
        {
            get { return _gem; }
            set { _gem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FindFriend")]
    public class FindFriend : IExtensible
    {
        private long _uid;
        /// <summary>
        /// IsRequired is true and there is no DefaultValue, so the uid is written even when 0 and
        /// tag 1 appears in every serialized FindFriend.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ChangeUserInfo")]
    public class ChangeUserInfo : IExtensible
    {
        /// <summary>
        /// Unlike the other string fields in this file, these have no initializer and start as
        /// null.
        /// </summary>
        private string _devId;
        [ProtoMember(1, IsRequired = true, Name = @"devId", DataFormat = DataFormat.Default)]
        public string devId
        {
            get { return _devId; }
            set { _devId = value; }
        }
        private string _password;
        [ProtoMember(2, IsRequired = true, Name = @"password", DataFormat = DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Required ints are written even at 0, so an age of 0 still appears on the wire as tag 3
        /// with value 0.
        /// </summary>
        private int _age;
        [ProtoMember(3, IsRequired = true, Name = @"age", DataFormat = DataFormat.TwosComplement)]
        public int age
        {
            get { return _age; }
            set { _age = value; }
        }
        private int _sex;
        [ProtoMember(4, IsRequired = true, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private string _username;
        [ProtoMember(5, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoContract(Name = @"UidList")]
    public class UidList : IExtensible
    {
        /// <summary>
        /// Holds ids as strings, each written as its own length-prefixed entry under tag 1. Uids
        /// below uses the same name and tag with longs, so the two messages are not
        /// wire-compatible.
        /// </summary>
        private readonly List<string> _uidList = new List<string>();
        [ProtoMember(1, Name = @"uidList", DataFormat = DataFormat.Default)]
        public List<string> uidList
        {
            get { return _uidList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"Uids")]
    public class Uids : IExtensible
    {
        /// <summary>
        /// Readonly and getter-only, so the list exists from construction and deserializing into an
        /// existing instance appends to it. Without IsPacked, each long is written with its own
        /// tag.
        /// </summary>
        private readonly List<long> _uidList = new List<long>();
        [ProtoMember(1, Name = @"uidList", DataFormat = DataFormat.TwosComplement)]
        public List<long> uidList
        {
            get { return _uidList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
