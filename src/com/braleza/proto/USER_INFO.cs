/*
 * Describes a player for embedding in other messages, such as the originator and agree fields of
 * Agree_Invite_Client. It holds a long p_id, two strings, name and headurl, and three ints,
 * headicon, lv and exp. Each field is optional and left out when equal to its default, so a bare
 * instance serializes to no bytes.
 */
using System;
using ProtoBuf;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"USER_INFO")]
    public class USER_INFO : IExtensible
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
        /// String fields start as empty rather than null, so code reading name or headurl after
        /// deserializing gets an empty string when the sender omitted them.
        /// </summary>
        private string _name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _headurl = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"headurl", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string headurl
        {
            get { return _headurl; }
            set { _headurl = value; }
        }
        private int _headicon;
        [ProtoMember(4, IsRequired = false, Name = @"headicon", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int headicon
        {
            get { return _headicon; }
            set { _headicon = value; }
        }
        /// <summary>
        /// lv and exp are independent fields; nothing here derives one from the other or keeps exp
        /// within any range.
        /// </summary>
        private int _lv;
        [ProtoMember(5, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private int _exp;
        [ProtoMember(6, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
