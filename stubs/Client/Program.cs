// Stand-in for the game's client: connects to a server's outer address, sends one message id with a DData body given as JSON and prints the reply.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using ETModel;

namespace Client
{
    /// <summary>
    /// dotnet Bin/Client.dll ip:port msgId [json] [msgId json …]: sends each message as a request
    /// (the packet form of ETModel.Packet) on one connection, one after the other, and prints
    /// "reply msgId: json" when its reply comes (so a login 1000 can come before the commands of
    /// its player); messages the server sends meanwhile are printed as "message msgId: json".
    /// A string "$key" in a body is replaced by the value of key in the previous reply (a token or
    /// seed that the next request sends back).
    /// Exits 0 on the replies, 1 when the connection fails or closes first, 2 on wrong arguments.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !IPEndPoint.TryParse(args[0], out IPEndPoint address) || !ushort.TryParse(args[1], out _))
            {
                Console.Error.WriteLine("usage: Client ip:port msgId [json] [msgId json …]");
                return 2;
            }
            try
            {
                using TcpClient client = new TcpClient();
                client.Connect(address);
                NetworkStream stream = client.GetStream();
                DData last = new DData();
                for (int i = 1, rpcId = 1; i < args.Length; i += 2, rpcId++)
                {
                    if (!ushort.TryParse(args[i], out ushort msgId))
                    {
                        Console.Error.WriteLine($"not a message id: {args[i]}");
                        return 2;
                    }
                    string json = Regex.Replace(i + 1 < args.Length ? args[i + 1] : "{}", "\"\\$(\\w+)\"", m => Value(last.Query(m.Groups[1].Value)));
                    DData body = DData.RestoreJson(json);
                    Packet request = new Packet(msgId, rpcId, body);
                    byte[] bytes = request.ToBytes();
                    stream.Write(bytes, 0, bytes.Length);
                    while (true)
                    {
                        Packet packet = Packet.Read(stream);
                        if (packet == null)
                        {
                            Console.Error.WriteLine("closed by the server");
                            return 1;
                        }
                        if (packet.RpcId == -request.RpcId)
                        {
                            Console.WriteLine($"reply {packet.MsgID}: {packet.Data?.ToJson() ?? packet.Error}");
                            last = packet.Data ?? new DData();
                            break;
                        }
                        Console.WriteLine($"message {packet.MsgID}: {packet.Data?.ToJson() ?? packet.Error}");
                    }
                }
                return 0;
            }
            catch (Exception e) when (e is SocketException || e is IOException)
            {
                Console.Error.WriteLine($"{address}: {e.Message}");
                return 1;
            }
        }

        private static string Value(object value)
        {
            return value switch
            {
                string text => $"\"{text}\"",
                bool flag => flag ? "true" : "false",
                null => "null",
                _ => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
            };
        }
    }
}
