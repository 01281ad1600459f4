using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 数数数据追踪 (ThinkingData analytics) of the Game role; the start adds it to Game.Scene. No
    /// analytics service is part of this project: its Awake/Load are the first commit's (empty).
    /// </summary>
    public class ThinkingDataComponent : SingleComponent<ThinkingDataComponent>
    {
    }

    /// <summary>
    /// The analytics calls. The reports go to the log, the plain stand-in for the analytics
    /// service.
    /// </summary>
    public static partial class TA
    {
        public static ETTask<DData> MSG_REPORT_TA_LOG(ThinkingDataComponent self, Player player, DData args)
        {
            Log.Info($"TA {player}: {args.ToJson()}");
            return ResponseUtil.SuccessTask();
        }

        public static async ETTask LogRank(long now)
        {
            Log.Info($"TA rank {now}");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(ThinkingDataComponent self)
        {
            Log.Info("ThinkingDataComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
