using System;
using System.IO;

/// <summary>
/// One frame on the wire: an 18-byte header, then the body, a protobuf message.
/// Header layout, big-endian:
///   bytes 0-1   mark 0x42 0x5A; any other mark is a bad header
///   bytes 2-5   message code (int)
///   bytes 6-9   body length in bytes (int); a negative length is a bad header
///   bytes 10-17 reserved, zero
/// </summary>
public class NetMessage
{
    public const int HeaderSize = 18;
    private const byte Mark0 = 0x42;
    private const byte Mark1 = 0x5A;

    public struct NetMsgHeader
    {
        public int Code;
        public int BodyLen;
        public bool isHeader;

        /// <summary>Reads the first 18 bytes of buf; isHeader tells whether they make a header.</summary>
        public void setFromByte(byte[] buf)
        {
            Code = ReadInt(buf, 2);
            BodyLen = ReadInt(buf, 6);
            isHeader = buf[0] == Mark0 && buf[1] == Mark1 && BodyLen >= 0;
        }
    }

    public NetMsgHeader Header;
    public byte[] Body;

    /// <summary>A frame for code whose body is message encoded by protobuf-net; a null message gives an empty body.</summary>
    public static NetMessage Create(int code, object message)
    {
        NetMessage msg = new NetMessage();
        if (message != null)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                ProtoBuf.Serializer.NonGeneric.Serialize(stream, message);
                msg.Body = stream.ToArray();
            }
        }
        msg.Header.Code = code;
        msg.Header.BodyLen = msg.Body == null ? 0 : msg.Body.Length;
        msg.Header.isHeader = true;
        return msg;
    }

    /// <summary>The whole frame: header, then body.</summary>
    public byte[] MessageBytes()
    {
        int bodyLen = Body == null ? 0 : Body.Length;
        byte[] frame = new byte[HeaderSize + bodyLen];
        frame[0] = Mark0;
        frame[1] = Mark1;
        WriteInt(frame, 2, Header.Code);
        WriteInt(frame, 6, bodyLen);
        if (bodyLen > 0)
        {
            Array.Copy(Body, 0, frame, HeaderSize, bodyLen);
        }
        return frame;
    }

    private static int ReadInt(byte[] buf, int offset)
    {
        return (buf[offset] << 24) | (buf[offset + 1] << 16) | (buf[offset + 2] << 8) | buf[offset + 3];
    }

    private static void WriteInt(byte[] buf, int offset, int value)
    {
        buf[offset] = (byte)(value >> 24);
        buf[offset + 1] = (byte)(value >> 16);
        buf[offset + 2] = (byte)(value >> 8);
        buf[offset + 3] = (byte)value;
    }
}
