using System;
#if !NO_RUNTIME
using ProtoBuf.Meta;
#endif
namespace ProtoBuf.Serializers
{
    class UInt16Serializer : IProtoSerializer
    {

        public UInt16Serializer(ProtoBuf.Meta.TypeModel model)
        {
        }
#if !NO_RUNTIME
        private static readonly Type expectedType = typeof(UInt16);
#endif
        public virtual Type ExpectedType
        {
#if NO_GENERICS
            get { return expectedType; }
#else
            get { return expectedType; }
#endif
        }

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }

        public virtual void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt16((UInt16)value, dest);
        }

    }
}
