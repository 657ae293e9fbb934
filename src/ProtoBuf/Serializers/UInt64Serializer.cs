using System;
#if !NO_RUNTIME
using ProtoBuf.Meta;
#endif

namespace ProtoBuf.Serializers
{
    sealed class UInt64Serializer : IProtoSerializer
    {
#if PORTABLE
        public UInt64Serializer(ProtoBuf.Meta.TypeModel model) { }
#else
        public UInt64Serializer(ProtoBuf.Meta.TypeModel model) { }
#endif
#if !NO_RUNTIME
        private static readonly Type expectedType = typeof(UInt64);
#endif
        public Type ExpectedType
        {
#if NO_GENERICS
            get { return expectedType; }
#else
            get { return expectedType; }
#endif
        }

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }


        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt64();
        }

        public void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt64((UInt64)value, dest);
        }
    }
}
