using System.Collections.Generic;

namespace ETHotfix
{
    public static class PlayerSessionComponentSystem
    {
        /// <summary>
        /// Sets the hooks of PlayerSession: sends go to the network session, a close or a lost
        /// connection takes the player out of the world.
        /// </summary>
        public static void Awake(this PlayerSessionComponent self)
        {
            PlayerSession.MessageSender = (playerSession, msgId, data) => playerSession.Session?.Send(msgId, data);
            PlayerSession.CloseProxy = playerSession => self.Leave(playerSession);
            PlayerSession.DisconnectProxy = playerSession => self.Leave(playerSession).Coroutine();
        }

        /// <summary>
        /// Binds the client's session to the player of the account (a new role for a new account)
        /// and brings the player into the world. A session the player had before is replaced. A
        /// login again on the bound connection is a relogin of its account (another one is refused).
        /// </summary>
        public static async ETTask<Player> Login(this PlayerSessionComponent self, Session session, string account, DData args)
        {
            Player bound = session.GetComponent<PlayerProxy>()?.Player;
            if (bound != null)
            {
                if (bound.Session?.LoginParameter?.Account != account)
                    return null;
                bound.Session.SetState(PlayerSession.STATE_ENTER_RELOGIN);
                return bound;
            }
            Player player = await SingleComponent<PlayerComponent>.Instance.GetOrCreate(account);
            if (session.IsDisposed)
                return null;
            player.User = User.Restore(account, args);

            int state = PlayerSession.STATE_ENTER_LOGIN;
            if (self.Sessions.TryGetValue(player.Guid, out PlayerSession old))
            {
                state = PlayerSession.STATE_ENTER_REPLACE;
                await old.Close(PlayerSession.STATE_LEAVE_REPLACE);
            }

            PlayerSession playerSession = ComponentFactory.CreateWithParent<PlayerSession>(self);
            playerSession.LoginParameter = new LoginParameter { Account = account, Data = args };
            playerSession.Bind(player, session);
            playerSession.SetState(state);
            self.Sessions[player.Guid] = playerSession;

            if (!player.IsLogined)
            {
                player.IsLogined = true;
                player.Role.Profile.LastLoginTime = DateMgr.Game.Now;
                await AsyncEvent.EnterWorld.Publish(player.Role);
                await player.Role.FlushAsync();
            }
            return player;
        }

        /// <summary>
        /// The session ends: unless another session replaced it, the player leaves the world, its
        /// role is saved and the player is let go.
        /// </summary>
        public static async ETTask Leave(this PlayerSessionComponent self, PlayerSession playerSession)
        {
            Player player = playerSession.Player;
            if (player == null || playerSession.IsDisposed)
                return;
            if (self.Sessions.TryGetValue(player.Guid, out PlayerSession current) && current == playerSession)
                self.Sessions.Remove(player.Guid);
            playerSession.Dispose();

            if (playerSession.State == PlayerSession.STATE_LEAVE_REPLACE || !player.IsLogined)
                return;
            player.IsLogined = false;
            player.Role.Profile.LastLogoutTime = DateMgr.Game.Now;
            await AsyncEvent.LeaveWorld.Publish(player.Role);
            await SingleComponent<PlayerComponent>.Instance.Remove(player.Guid);
        }

        /// <summary>
        /// Closes every session (kicked out); reason is logged when given.
        /// </summary>
        public static async ETTask Unload(this PlayerSessionComponent self, string reason)
        {
            if (reason != null)
                Log.Info($"close {self.Sessions.Count} player sessions: {reason}");
            foreach (PlayerSession playerSession in new List<PlayerSession>(self.Sessions.Values))
                await playerSession.Close(PlayerSession.STATE_LEAVE_KICKOUT);
        }
    }
}
