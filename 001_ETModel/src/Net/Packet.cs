using System;
using System.IO;

namespace ETModel
{
    /// <summary>
    /// The one packet form of the network, between servers and with the game's client:
    /// int32 size of what follows, uint16 message id, int32 rpc id, then the DData body (DData.ToBytes),
    /// all little-endian. Rpc id 0 is a one-way message, a positive one a request and its negation
    /// the reply to that request.
    /// </summary>
    public sealed class Packet : IActorMessage, IRequest, IResponse
    {
        public const int HeadSize = 6;

        public const int MaxSize = 16 * 1024 * 1024;

        public ushort MsgID { get; set; }

        public int RpcId { get; set; }

        public long ActorId { get; set; }

        public DData Data { get; set; }

        public bool IsRequest => RpcId > 0;

        public bool IsResponse => RpcId < 0;

        public Packet()
        {
        }

        public Packet(ushort msgId, int rpcId, DData data)
        {
            MsgID = msgId;
            RpcId = rpcId;
            Data = data;
        }

        public byte[] ToBytes()
        {
            byte[] body = (Data ?? DData.Empty).ToBytes();
            using MemoryStream stream = new MemoryStream(4 + HeadSize + body.Length);
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(HeadSize + body.Length);
                writer.Write(MsgID);
                writer.Write(RpcId);
                writer.Write(body);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// The size field of a packet; InvalidDataException when it is out of range.
        /// </summary>
        public static int ReadSize(byte[] head)
        {
            int size = BitConverter.ToInt32(head, 0);
            if (size < HeadSize || size > MaxSize)
                throw new InvalidDataException($"packet size out of range: {size}");
            return size;
        }

        /// <summary>
        /// A packet from what follows its size field. A body that is no DData leaves Data null and
        /// sets Error.
        /// </summary>
        public static Packet Parse(byte[] bytes)
        {
            Packet packet = new Packet(BitConverter.ToUInt16(bytes, 0), BitConverter.ToInt32(bytes, 2), null);
            try
            {
                packet.Data = DData.FromBytes(bytes[HeadSize..]);
            }
            catch (Exception e)
            {
                packet.Error = e.Message;
            }
            return packet;
        }

        /// <summary>
        /// Why the body could not be read; null when it was.
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// Reads one packet (blocking); null at the end of the stream.
        /// </summary>
        public static Packet Read(Stream stream)
        {
            byte[] head = new byte[4];
            if (!ReadFully(stream, head))
                return null;
            byte[] bytes = new byte[ReadSize(head)];
            if (!ReadFully(stream, bytes))
                return null;
            return Parse(bytes);
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        public override string ToString() => $"{MsgID}#{RpcId} {Data}";
    }
}
