using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class BattleLogDataComponent : SingleComponent<BattleLogDataComponent>
    {
    }

    public static partial class BattleLogDataSystem
    {
        public static async ETTask Init(this BattleLogDataComponent self)
        {
            Log.Info("BattleLogDataComponent Init");
            await ETTask.CompletedTask;
        }
    }
}
