/*
 * Holds a login request as seven optional string fields, h_uid through phoneInfo, under tags 1 to
 * 7. Each starts as an empty string, and because its default is also empty, an empty value is not
 * written. A missing field therefore reads back as empty rather than null.
 */
using ProtoBuf;
using System;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"Login")]
    public class Login : IExtensible
    {
        /// <summary>
        /// Strings are written as length-prefixed UTF-8. The setter does not block null, and a null
        /// value is simply left out when writing.
        /// </summary>
        private string _h_uid = string.Empty;
        [ProtoMember(1, IsRequired = false, Name = @"h_uid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string h_uid
        {
            get { return _h_uid; }
            set { _h_uid = value; }
        }
        private string _h_nickname = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"h_nickname", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string h_nickname
        {
            get { return _h_nickname; }
            set { _h_nickname = value; }
        }
        /// <summary>
        /// Any value passes through unchanged; the class does no trimming, length check or encoding
        /// beyond protobuf's own.
        /// </summary>
        private string _h_accessToken = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"h_accessToken", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string h_accessToken
        {
            get { return _h_accessToken; }
            set { _h_accessToken = value; }
        }
        private string _h_channel = string.Empty;
        [ProtoMember(4, IsRequired = false, Name = @"h_channel", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string h_channel
        {
            get { return _h_channel; }
            set { _h_channel = value; }
        }
        private string _h_productId = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = @"h_productId", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string h_productId
        {
            get { return _h_productId; }
            set { _h_productId = value; }
        }
        private string _h_channelUid = string.Empty;
        [ProtoMember(6, IsRequired = false, Name = @"h_channelUid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string h_channelUid
        {
            get { return _h_channelUid; }
            set { _h_channelUid = value; }
        }
        /// <summary>
        /// Tag 7 is the highest here. A sender that adds fields beyond it can still be read, since
        /// unknown tags go to the extension object.
        /// </summary>
        private string _phoneInfo = string.Empty;
        [ProtoMember(7, IsRequired = false, Name = @"phoneInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string phoneInfo
        {
            get { return _phoneInfo; }
            set { _phoneInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
