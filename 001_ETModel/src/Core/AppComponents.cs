using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The components the start adds to Game.Scene before AsyncEvent.AppInit, in this order, for
    /// the processes whose AppType shares a role with the entry. Types are named so that the start
    /// finds the ones ETHotfix holds in the loaded ETHotfix.dll.
    /// </summary>
    public static class AppComponents
    {
        public static readonly List<(AppType Roles, string TypeName)> List = new List<(AppType, string)>
        {
            (AppType.All, "ETModel.TimerComponent"),
            (AppType.All, "ETHotfix.ConfigComponent"),
            (AppType.Game | AppType.GameZone | AppType.GameLogic | AppType.Login, "ETModel.RedisComponent"),
            (AppType.Server, "ETModel.MessageDispatcherComponent"),
            (AppType.Server, "ETModel.NetInnerComponent"),
            (AppType.Server, "ETModel.NetOuterComponent"),
            (AppType.Server, "ETModel.HttpComponent"),
            (AppType.Manager | AppType.ChargeServer | AppType.Game | AppType.Mongo, "ETModel.DBComponent"),
            (AppType.Manager | AppType.ChargeServer | AppType.Game, "ETModel.DBProxyComponent"),
            (AppType.Manager | AppType.Game, "ETHotfix.WordFilterComponent"),
            (AppType.All, "ETModel.ConsoleComponent"),
            (AppType.Game, "ETHotfix.PlayerComponent"),
            (AppType.Game, "ETHotfix.PlayerSessionComponent"),
            (AppType.Game, "ETHotfix.MailComponent"),
            (AppType.Game, "ETHotfix.LogRecordComponent"),
            (AppType.Game, "ETModel.ThemeComponent"),
        };

        public static void AddTo(Scene scene, AppType appType)
        {
            foreach ((AppType roles, string typeName) in List)
            {
                if (!roles.Is(appType))
                    continue;
                Type type = FindType(typeName);
                if (type == null)
                    throw new Exception($"component type not found: {typeName}");
                if (scene.GetComponent(type) == null)
                    scene.AddComponent(type);
            }
        }

        private static Type FindType(string typeName)
        {
            foreach (System.Reflection.Assembly assembly in Game.EventSystem.GetAssemblies())
            {
                Type type = assembly.GetType(typeName);
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
