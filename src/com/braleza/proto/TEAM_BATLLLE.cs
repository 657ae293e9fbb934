/*
 * Carries a single error code from the nested ERRS enum, which has just one member, REN_MAN, with
 * value 1.
 */
using System;
using ProtoBuf;
using com.braleza.proto;
using braleza.proto;
namespace com.braleza.proto
{
    [Serializable, ProtoContract(Name = @"TEAM_BATLLLE")]
    public class TEAM_BATLLLE : IExtensible
    {
        [ProtoContract(Name = @"ERRS")]
        public enum ERRS
        {
            [ProtoEnum(Name = @"REN_MAN", Value = 1)]
            REN_MAN = 1
        }

        /// <summary>
        /// REN_MAN is both the starting value and the declared default, so it is never written. An
        /// empty message reads back as REN_MAN, not 0.
        /// </summary>
        private ERRS _err_code = ERRS.REN_MAN;
        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(ERRS.REN_MAN)]
        public ERRS err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
