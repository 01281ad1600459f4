// Stand-in for the game's client: connects to a server's outer address, sends one message id with a DData body given as JSON and prints the reply.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ETModel;

namespace Client
{
    /// <summary>
    /// dotnet Bin/Client.dll ip:port msgId [json]: sends the message as a request (the packet form
    /// of ETModel.Packet) and prints "reply msgId: json" when its reply comes; messages the server
    /// sends meanwhile are printed as "message msgId: json". Exits 0 on a reply, 1 when the
    /// connection fails or closes first, 2 on wrong arguments.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !IPEndPoint.TryParse(args[0], out IPEndPoint address) || !ushort.TryParse(args[1], out ushort msgId))
            {
                Console.Error.WriteLine("usage: Client ip:port msgId [json]");
                return 2;
            }
            DData body = DData.RestoreJson(args.Length > 2 ? args[2] : "{}");
            try
            {
                using TcpClient client = new TcpClient();
                client.Connect(address);
                NetworkStream stream = client.GetStream();
                Packet request = new Packet(msgId, 1, body);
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
                        return 0;
                    }
                    Console.WriteLine($"message {packet.MsgID}: {packet.Data?.ToJson() ?? packet.Error}");
                }
            }
            catch (Exception e) when (e is SocketException || e is IOException)
            {
                Console.Error.WriteLine($"{address}: {e.Message}");
                return 1;
            }
        }
    }
}
