using System;
using System.Collections.Generic;
using System.Linq;

namespace ETModel
{
    /// <summary>
    /// The console session's shared global object: its members are called without a qualifier,
    /// in expressions (!Now(), !GetState(), !RUN(...)) and in scripts. ETHotfix's components are
    /// reached on Game.Scene by their type name, so they follow a hot reload.
    /// </summary>
    public sealed class ReplGlobal
    {
        /// <summary>
        /// The server time in unix seconds.
        /// </summary>
        public int Now()
        {
            return DateMgr.Game.Now;
        }

        /// <summary>
        /// The state this process holds (ServerStateComponent.State).
        /// </summary>
        public ServerState GetState()
        {
            Component component = GetSceneComponent("ETHotfix.ServerStateComponent");
            return (ServerState)component.GetType().GetProperty("State").GetValue(component);
        }

        /// <summary>
        /// Runs the action for each target role (its guid as UID text, or the name of a role the
        /// game holds), loading it as PlayerComponent.GetOrLoad does and saving it after, as GM
        /// command 103 does. With no target it only binds and returns.
        /// </summary>
        public async ETTask RUN(IEnumerable<string> targets, Func<Role, ETTask> action, string name)
        {
            int count = 0;
            foreach (string target in targets)
            {
                Component players = GetSceneComponent("ETHotfix.PlayerComponent");
                Dictionary<long, Player> held = (Dictionary<long, Player>)players.GetType().GetField("Players").GetValue(players);
                long guid = held.Values.FirstOrDefault(p => p.Role.Name == target)?.Id ?? RadixHelper.UID(target);
                Player player = await (ETTask<Player>)players.GetType().Assembly.GetType("ETHotfix.PlayerComponentSystem")
                    .GetMethod("GetOrLoad").Invoke(null, new object[] { players, guid });
                if (player == null)
                {
                    Log.Warning($"{name}: no role {target}");
                    continue;
                }
                try
                {
                    await action(player.Role);
                    ++count;
                }
                finally
                {
                    await player.Role.FlushAsync();
                }
            }
            Log.Info($"{name}: ran for {count} roles");
        }

        private static Component GetSceneComponent(string typeName)
        {
            return Game.Scene.GetComponents().FirstOrDefault(c => c.GetType().FullName == typeName)
                ?? throw new InvalidOperationException($"Game.Scene has no {typeName}");
        }
    }
}
