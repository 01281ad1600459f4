using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class CastlePeakComponent : SingleComponent<CastlePeakComponent>
    {
    }

    public static partial class CastlePeakSystem
    {
        public static async ETTask Init(this CastlePeakComponent self)
        {
            Log.Info("CastlePeakComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this CastlePeakComponent self)
        {
            Log.Info("CastlePeakComponent Ready");
        }

        public static async ETTask Unload(this CastlePeakComponent self)
        {
            Log.Info("CastlePeakComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
