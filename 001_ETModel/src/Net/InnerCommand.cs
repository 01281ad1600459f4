/*
 * Sends a DData body under a message id to another server process's session, which is found by app
 * type, by endpoint or from a list of server configs. Send waits on Session.Call for the reply
 * body, while Post sends with rpc id 0 and expects no reply. When no session is found, every path
 * only logs a warning, so callers see null or nothing rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace ETModel
{
    /// <summary>
    /// Sends inner commands to other server processes: Send waits for the reply (null when none
    /// can come: no such server, the connection failed or closed), Post sends one way.
    /// </summary>
    public static class InnerCommand
    {
        public static ETTask<DData> Send(AppType appType, ushort msgId, DData args)
        {
            return Send(App.GetSession(appType), $"{appType}", msgId, args);
        }

        public static ETTask<DData> Send(IPEndPoint address, ushort msgId, DData args)
        {
            // NetInnerComponent.Get connects on first use; if that component is absent, the
            // session is null and the call ends with the warning below.
            return Send(Game.Scene.GetComponent<NetInnerComponent>()?.Get(address), $"{address}", msgId, args);
        }

        public static ETTask<DData> Send(string address, ushort msgId, DData args)
        {
            // Parse runs before the private Send, so a malformed "ip:port" text throws to the
            // caller instead of yielding null.
            return Send(IPEndPoint.Parse(address), msgId, args);
        }

        private static async ETTask<DData> Send(Session session, string target, ushort msgId, DData args)
        {
            if (session == null)
            {
                Log.Warning($"inner command {msgId}: no server {target}");
                return null;
            }
            try
            {
                // Session.Call replaces the 0 rpc id with a fresh positive one; a session that
                // closes before the reply fails the task, which lands in the catch.
                IResponse response = await session.Call(new Packet(msgId, 0, args));
                return response.Data;
            }
            catch (Exception e)
            {
                Log.Warning($"inner command {msgId} to {target} failed: {e.Message}");
                return null;
            }
        }

        public static void Post(AppType appType, ushort msgId, DData args)
        {
            Post(App.GetSession(appType), $"{appType}", msgId, args);
        }

        public static void Post(IEnumerable<ServerConfig> servers, ushort msgId, DData args)
        {
            NetInnerComponent network = Game.Scene.GetComponent<NetInnerComponent>();
            // Entries without an inner address are skipped without a log; every other entry gets
            // its own one-way packet.
            foreach (ServerConfig server in servers)
                if (server.InnerEndPoint != null)
                    Post(network?.Get(server.InnerEndPoint), $"{server}", msgId, args);
        }

        private static void Post(Session session, string target, ushort msgId, DData args)
        {
            if (session == null)
            {
                Log.Warning($"inner message {msgId}: no server {target}");
                return;
            }
            session.Send(new Packet(msgId, 0, args));
        }
    }
}
