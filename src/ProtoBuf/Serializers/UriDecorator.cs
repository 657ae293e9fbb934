using System;
using ProtoBuf.Meta;
#if FEAT_IKVM
using Type = IKVM.Reflection.Type;
using IKVM.Reflection;
#else
#endif

namespace ProtoBuf.Serializers
{
    sealed class UriDecorator : ProtoDecoratorBase
    {
#if PORTABLE
        public UriDecorator(ProtoBuf.Meta.TypeModel model, Serializers.IProtoSerializer tail) : base(tail) { }
#else
        public UriDecorator(ProtoBuf.Meta.TypeModel model, Serializers.IProtoSerializer tail) : base(tail) { }
#endif
        private static readonly Type expectedType = typeof(Uri);

        public override Type ExpectedType
        {
#if NO_GENERICS
            get { return expectedType; }
#else
            get { return expectedType; }
#endif
        }

        public override bool RequiresOldValue { get { return false; } }
        public override bool ReturnsValue { get { return true; } }

#if FEAT_IKVM
        public override void Write(object value, ProtoWriter dest)
        {
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }
        public override object Read(object value, ProtoReader source)
        {
            string s = (string)Tail.Read(null, source);
            return s.Length == 0 ? null : new Uri(s);
        }
#else
        public override void Write(object value, ProtoWriter dest)
        {
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }
        public override object Read(object value, ProtoReader source)
        {
            string s = (string)Tail.Read(null, source);
            return s.Length == 0 ? null : new Uri(s);
        }
#endif
    }
    
}
