using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class MatchTeamComponent : SingleComponent<MatchTeamComponent>
    {
    }

    public static partial class MathTeamSystem
    {
        public static async ETTask Init(this MatchTeamComponent self)
        {
            Log.Info("MatchTeamComponent Init");
            await ETTask.CompletedTask;
        }
    }
}
