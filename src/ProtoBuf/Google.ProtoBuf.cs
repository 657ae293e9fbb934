/*
 * Declares protobuf-net option enums, extension interfaces and internal serializer contracts
 * across the ProtoBuf, ProtoBuf.Serializers and ProtoBuf.Meta namespaces. ImplicitFields,
 * DataFormat and PrefixStyle each put None or Default first, so that member takes value 0 and an
 * unset field of those types selects it.
 */
using global::System;
using global::System.IO;
using global::System.Threading;
using global::System.Reflection;
using global::System.Reflection.Emit;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::ProtoBuf.Serializers;

namespace ProtoBuf
{
    public enum ImplicitFields
    {
        None,
        AllPublic,
        AllFields
    }
    public enum DataFormat
    {
        Default,
        ZigZag,
        TwosComplement,
        FixedSize,
        Group
    }
    public enum PrefixStyle
    {
        None,
        Base128,
        Fixed32,
        Fixed32BigEndian
    }

    public interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }

    /// <summary>
    /// Days through Ticks take the implicit values 0 to 5, while MinMax is set explicitly to 15,
    /// apart from them.
    /// </summary>
    enum TimeSpanScale
    {
        Days,
        Hours,
        Minutes,
        Seconds,
        Milliseconds,
        Ticks,
        MinMax = 15
    }
}

namespace ProtoBuf.Serializers
{
    interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(TypeModel.CallbackType callbackType);
        bool CanCreateInstance();
        object CreateInstance(ProtoReader source);
        void Callback(object value, ProtoBuf.Meta.TypeModel.CallbackType callbackType, SerializationContext context);
    }

    interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}

namespace ProtoBuf.Meta
{
    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}

namespace ProtoBuf
{
    /// <summary>
    /// Reading and appending each go through a Begin call that returns a Stream and an End call
    /// that takes a Stream; EndAppend also takes a commit flag.
    /// </summary>
    public interface IExtension
    {
        Stream BeginAppend();

        void EndAppend(Stream stream, bool commit);

        Stream BeginQuery();

        void EndQuery(Stream stream);

        int GetLength();
    }
}
