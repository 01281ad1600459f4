using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The play services seen from the Game role (Configs: every service of the cluster); the start
    /// adds it to Game.Scene.
    /// </summary>
    public partial class PlayServiceComponent : SingleComponent<PlayServiceComponent>
    {
        public Dictionary<int, PlayServiceConfig> Configs = new Dictionary<int, PlayServiceConfig>();
    }

    /// <summary>
    /// The play services the GameArea (Region) role runs (Configs: those of this process's AppId);
    /// the start adds it to Game.Scene.
    /// </summary>
    public partial class AreaPlayServiceComponent : SingleComponent<AreaPlayServiceComponent>
    {
        public Dictionary<int, PlayServiceConfig> Configs = new Dictionary<int, PlayServiceConfig>();
    }

    /// <summary>
    /// One system for both components (App_Init: "the same system as the game role but on the
    /// area-specific component"). Load reads the play services of the cluster's settings, at Init
    /// and again at each ReloadCluster; each step is logged.
    /// </summary>
    public static partial class PlayServiceSystem
    {
        public static async ETTask Init(this PlayServiceComponent self)
        {
            self.Load();
            Log.Info("PlayServiceComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Load(this PlayServiceComponent self)
        {
            self.Configs = LoadConfigs(0);
            Log.Info($"PlayServiceComponent Load: {string.Join(",", self.Configs.Keys)}");
        }

        public static async ETTask Init(this AreaPlayServiceComponent self)
        {
            self.Load();
            Log.Info("AreaPlayServiceComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this AreaPlayServiceComponent self)
        {
            Log.Info("AreaPlayServiceComponent Ready");
        }

        public static void Load(this AreaPlayServiceComponent self)
        {
            self.Configs = LoadConfigs(App.AppId);
            Log.Info($"AreaPlayServiceComponent Load: {string.Join(",", self.Configs.Keys)}");
        }

        public static async ETTask Unload(this AreaPlayServiceComponent self)
        {
            Log.Info("AreaPlayServiceComponent Unload");
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// The services of Data/Cluster/PlayService.json by id: all of them, or those of one
        /// GameArea process.
        /// </summary>
        private static Dictionary<int, PlayServiceConfig> LoadConfigs(int appId)
        {
            Dictionary<int, PlayServiceConfig> configs = new Dictionary<int, PlayServiceConfig>();
            DData settings = DData.RestoreJson(ConfigHelper.GetText("Cluster/PlayService", ".json"));
            foreach (DData service in settings.QueryDataList("Services", true))
            {
                PlayServiceConfig config = new PlayServiceConfig { Id = service.QueryInt("Id"), AppId = service.QueryInt("AppId", 1) };
                if (appId == 0 || config.AppId == appId)
                    configs[config.Id] = config;
            }
            return configs;
        }
    }
}
