// Stands in for a MongoDB server: a TCP listener on 127.0.0.1 speaking the wire protocol
// (OP_MSG, and OP_QUERY/OP_REPLY for the driver's first handshake).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;

namespace MongoServerStub
{
    public sealed class MongoServer
    {
        private const int OP_REPLY = 1;
        private const int OP_QUERY = 2004;
        private const int OP_MSG = 2013;

        private readonly TcpListener m_Listener;
        private readonly MongoCommands m_Commands = new MongoCommands();
        private readonly List<TcpClient> m_Clients = new List<TcpClient>();
        private int m_NextRequestId;
        private int m_NextConnectionId;

        public MongoServer(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// The port listened on (the one given, or the one the system chose for 0).
        /// </summary>
        public int Port => ((IPEndPoint)m_Listener.LocalEndpoint).Port;

        public void Start()
        {
            m_Listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Stop()
        {
            m_Listener.Stop();
            lock (m_Clients)
            {
                foreach (TcpClient client in m_Clients)
                    client.Close();
                m_Clients.Clear();
            }
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await m_Listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                lock (m_Clients)
                    m_Clients.Add(client);
                int connectionId = Interlocked.Increment(ref m_NextConnectionId);
                _ = Task.Run(() => Serve(client, connectionId));
            }
        }

        private async Task Serve(TcpClient client, int connectionId)
        {
            try
            {
                using NetworkStream stream = client.GetStream();
                byte[] header = new byte[16];
                while (true)
                {
                    if (!await ReadFully(stream, header, 16))
                        return;
                    int length = BitConverter.ToInt32(header, 0);
                    int requestId = BitConverter.ToInt32(header, 4);
                    int opCode = BitConverter.ToInt32(header, 12);
                    byte[] body = new byte[length - 16];
                    if (!await ReadFully(stream, body, body.Length))
                        return;

                    byte[] reply;
                    // Any other opcode closes the connection without a reply. A real server also
                    // answers OP_COMPRESSED, though drivers only compress when hello lists
                    // compressors, and this hello lists none.
                    if (opCode == OP_MSG)
                        reply = Reply(requestId, OP_MSG, ReadMsg(body, connectionId));
                    else if (opCode == OP_QUERY)
                        reply = Reply(requestId, OP_REPLY, ReadQuery(body, connectionId));
                    else
                        return;
                    if (reply != null)
                        await stream.WriteAsync(reply, 0, reply.Length);
                }
            }
            catch (Exception)
            {
                // the client went away
            }
            finally
            {
                lock (m_Clients)
                    m_Clients.Remove(client);
                client.Close();
            }
        }

        private static async Task<bool> ReadFully(NetworkStream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = await stream.ReadAsync(buffer, read, count - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        /// <summary>
        /// OP_MSG: flag bits, a body section (kind 0) and document sequences (kind 1), which join
        /// the body as arrays under their identifiers. Null when the client wants no reply.
        /// </summary>
        private BsonDocument ReadMsg(byte[] body, int connectionId)
        {
            uint flags = BitConverter.ToUInt32(body, 0);
            // With checksumPresent (bit 0) the trailing CRC-32C is skipped without being checked,
            // where a real server verifies it; replies here never carry one.
            int end = (flags & 1) != 0 ? body.Length - 4 : body.Length;
            int position = 4;
            BsonDocument command = null;
            Dictionary<string, BsonArray> sequences = new Dictionary<string, BsonArray>();
            while (position < end)
            {
                byte kind = body[position++];
                if (kind == 0)
                {
                    int size = BitConverter.ToInt32(body, position);
                    command = ReadDocument(body, position, size);
                    position += size;
                    continue;
                }
                int sectionEnd = position + BitConverter.ToInt32(body, position);
                position += 4;
                string identifier = ReadCString(body, ref position);
                BsonArray documents = new BsonArray();
                while (position < sectionEnd)
                {
                    int size = BitConverter.ToInt32(body, position);
                    documents.Add(ReadDocument(body, position, size));
                    position += size;
                }
                sequences[identifier] = documents;
            }
            foreach (KeyValuePair<string, BsonArray> pair in sequences)
                command[pair.Key] = pair.Value;

            // A message without a kind 0 section or without $db throws here, and the catch in
            // Serve drops the connection, where a real server would answer with an error.
            BsonDocument result = m_Commands.Run(command["$db"].AsString, command, connectionId);
            // moreToCome: an unacknowledged write
            return (flags & 2) != 0 ? null : result;
        }

        /// <summary>
        /// OP_QUERY on "db.$cmd": the legacy form the driver opens a connection with.
        /// </summary>
        private BsonDocument ReadQuery(byte[] body, int connectionId)
        {
            int position = 4;
            string fullName = ReadCString(body, ref position);
            position += 8;
            BsonDocument query = ReadDocument(body, position, BitConverter.ToInt32(body, position));
            if (query.Contains("$query"))
                query = query["$query"].AsBsonDocument;
            // Recent real servers accept OP_QUERY only for the handshake commands; this one runs
            // any command sent over it.
            if (!fullName.EndsWith(".$cmd"))
                return MongoCommands.Error(59, "CommandNotFound", "only commands are served over OP_QUERY");
            return m_Commands.Run(fullName.Substring(0, fullName.Length - 5), query, connectionId);
        }

        private static BsonDocument ReadDocument(byte[] buffer, int position, int size)
        {
            using MemoryStream stream = new MemoryStream(buffer, position, size);
            return BsonSerializer.Deserialize<BsonDocument>(stream);
        }

        private static string ReadCString(byte[] buffer, ref int position)
        {
            int start = position;
            while (buffer[position] != 0)
                position++;
            string text = Encoding.UTF8.GetString(buffer, start, position - start);
            position++;
            return text;
        }

        private byte[] Reply(int responseTo, int opCode, BsonDocument document)
        {
            if (document == null)
                return null;
            using MemoryStream stream = new MemoryStream();
            using BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(0);
            writer.Write(Interlocked.Increment(ref m_NextRequestId));
            writer.Write(responseTo);
            writer.Write(opCode);
            if (opCode == OP_MSG)
            {
                writer.Write(0u);
                writer.Write((byte)0);
            }
            else
            {
                writer.Write(0);     // responseFlags
                writer.Write(0L);    // cursorID
                writer.Write(0);     // startingFrom
                writer.Write(1);     // numberReturned
            }
            writer.Write(document.ToBson());
            writer.Flush();
            byte[] bytes = stream.ToArray();
            BitConverter.GetBytes(bytes.Length).CopyTo(bytes, 0);
            return bytes;
        }
    }
}
