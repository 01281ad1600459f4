using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class LegionComponent : SingleComponent<LegionComponent>
    {
        /// <summary>
        /// The legions of this game server by guid.
        /// </summary>
        public readonly Dictionary<long, Legion> Legions = new Dictionary<long, Legion>();
    }

    public static partial class LegionSystem
    {
        public static async ETTask Init(this LegionComponent self)
        {
            Log.Info("LegionComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Load(this LegionComponent self)
        {
            Log.Info("LegionComponent Load");
        }

        public static async ETTask Unload(this LegionComponent self)
        {
            Log.Info("LegionComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
