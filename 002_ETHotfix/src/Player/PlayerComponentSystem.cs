using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class PlayerComponentSystem
    {
        public const string ACCOUNT_PREFIX = "account:";

        public static Player Get(this PlayerComponent self, long guid)
        {
            self.Players.TryGetValue(guid, out Player player);
            return player;
        }

        /// <summary>
        /// The player of the role guid, loaded from the user store when it is not held yet; null
        /// when no such role was ever saved. A loaded role wakes in Add (RoleExtension.Awake: its containers
        /// rebuild what they keep beside their records, e.g. a team's slot maps).
        /// </summary>
        public static async ETTask<Player> GetOrLoad(this PlayerComponent self, long guid)
        {
            if (self.Players.TryGetValue(guid, out Player player))
                return player;
            if (self.Loading.TryGetValue(guid, out ETTask<Player> loading))
                return await loading;
            ETTask<Player> task = ETTask<Player>.Create();
            self.Loading.Add(guid, task);
            try
            {
                Role role = new Role(guid);
                DData data = await role.LoadAsync();
                player = null;
                if (data.Count > 0)
                {
                    role.Restore(data);
                    player = self.Add(role);
                }
                task.SetResult(player);
            }
            catch (Exception e)
            {
                task.SetException(e);
            }
            finally
            {
                self.Loading.Remove(guid);
            }
            return await task;
        }

        /// <summary>
        /// The player of an account: its saved role, or a new role for an account seen for the
        /// first time (saved at once, with the account's key).
        /// </summary>
        public static async ETTask<Player> GetOrCreate(this PlayerComponent self, string account)
        {
            string key = ACCOUNT_PREFIX + account;
            DData accountData = await Redis.USER.LoadDDataAsync(key);
            long guid = RadixHelper.UID(accountData?.QueryString("guid"));
            if (guid != 0)
            {
                Player player = await self.GetOrLoad(guid);
                if (player != null)
                    return player;
            }
            else
            {
                guid = IdGenerater.GenerateId();
            }

            Role role = new Role(guid);
            role.Profile.CreateTime = DateMgr.Game.Now;
            role.Figure.Name = account;
            Player created = self.Add(role);
            await role.FlushAsync();
            await Redis.USER.SafeSaveDDataAsync(key, new DData("guid", RadixHelper.UID(guid)));
            Log.Info($"new role {role} for account {account}");
            return created;
        }

        private static Player Add(this PlayerComponent self, Role role)
        {
            Player player = ComponentFactory.CreateWithParent<Player>(self);
            player.Id = role.Guid;
            player.Role = role;
            role.Player = player;
            role.Awake();
            self.Players[role.Guid] = player;
            return player;
        }

        /// <summary>
        /// Saves the player's role and lets it go.
        /// </summary>
        public static async ETTask Remove(this PlayerComponent self, long guid)
        {
            if (!self.Players.Remove(guid, out Player player))
                return;
            await player.Role.FlushAsync();
            player.Dispose();
        }

        /// <summary>
        /// A push to the player of the guid while it is connected.
        /// </summary>
        public static void Send(this PlayerComponent self, long guid, ushort msgId, DData data)
        {
            self.Get(guid)?.SendMessage(msgId, data);
        }

        /// <summary>
        /// A push to every connected player that the filter (if any) accepts.
        /// </summary>
        public static void Broadcast(this PlayerComponent self, ushort msgId, DData data, Func<Player, bool> filter = null)
        {
            foreach (Player player in self.Players.Values)
            {
                if (player.IsConnected && (filter == null || filter(player)))
                    player.SendMessage(msgId, data);
            }
        }

        /// <summary>
        /// Runs the action on the role of every player in the world; a failure is logged with the
        /// tag and the others still run.
        /// </summary>
        public static void BroadcastAction(this PlayerComponent self, Action<Role> action, string tag)
        {
            foreach (Player player in new List<Player>(self.Players.Values))
            {
                if (!player.IsLogined)
                    continue;
                try
                {
                    action(player.Role);
                }
                catch (Exception e)
                {
                    Log.Error($"{tag} {player}: {e}");
                }
            }
        }

        /// <summary>
        /// Saves every role and lets the players go.
        /// </summary>
        public static async ETTask Unload(this PlayerComponent self)
        {
            foreach (long guid in new List<long>(self.Players.Keys))
                await self.Remove(guid);
        }
    }
}
