namespace ETHotfix
{
using ETModel;

    /// <summary>
    /// Boss讨伐活动状态
    /// </summary>
    public class BossRiseBattleState
    {
        public const int Null = 0;
        public const int Battle1 = 1;
        public const int Battle2 = 2;
        public const int Battle3 = 3;
        
        /// <summary>
        /// Balance states set bit 4 on top of the stage number, so Balance2 = 16 | 2 = 18. GetStage
        /// keeps only the low 4 bits, so stage numbers must stay below 16. State 0 counts as a
        /// battle state with stage 0.
        /// </summary>
        public const int Balance1 = 1 << 4 | Battle1;
        public const int Balance2 = 1 << 4 | Battle2;
        public const int Balance3 = 1 << 4 | Battle3;

        public static int GetBattleState(int stage) => stage;
        public static int GetBalanceState(int stage) => 1 << 4 | stage;

        public static int GetStage(int state) => state & 0xF;

        public static int GetRankStartState(int state) => GetBattleState(GetStage(state));
        public static int GetRankEndState(int state) => GetBalanceState(GetStage(state));

        public static bool IsBalance(int state) => (state & (1 << 4)) != 0;
        public static bool IsBattle(int state) => (state & (1 << 4)) == 0;
    }

    /// <summary>
    /// Boss讨伐活动定时器
    /// </summary>
    public class BossRiseBattleTimerConfig
    {
        /// <summary>
        /// 阶段数
        /// </summary>
        public const int Stage = 3;

        /// <summary>
        /// 提前天亮的时间/s
        /// </summary>
        public const int AheadBalanceTime = 3600 * 3;

        /// <summary>
        /// 客户端定时器
        /// </summary>
        public static ChainTimer StartClient(BossRiseBattle theme, System.Action<ChainTimer> handler)
        {
            ChainTimer timer = CreateTimer(theme.GetConfig(), theme.StartTime);
            timer.SetHandler(handler)
                    .SetOffset(90)
                    .ConfigDebug(true)
                    .ConfigSkipLoop(true)
                    .ConfigSkipNode(true)
                    .Start();
            return timer;
        }
        
        /// <summary>
        /// 活动定时器（客户端）
        /// </summary>
        /// <param name="config">配置</param>
        /// <param name="startTime">开始时间</param>
        /// <returns></returns>
        public static ChainTimer CreateTimer(ThemesConfig config, long startTime)
        {
            // Duration is split into three whole-day stages of near-equal length. Each battle node is followed by
            // a balance node 3 hours before the stage's days end. When Duration is not divisible by 3,
            // the leftover days go one each to the first stages. Example: Duration 6 puts stage 1 battle
            // at day 0, its balance at 2 days minus 3 hours, and stage 2 battle at day 2.
            int stage       = Stage;
            int duration    = config.Duration;//活动默认持续时长
            int dayS        = duration % stage == 0 ? 0 : 1;

            ChainTimer builder = ChainTimer.Create("BossRiseBattle")
                                           .SetTime(startTime, 0)
                                           .ConfigSkipNode(true);
            
            int seconds = 0;
            int stageDays = duration / stage;
            for (int i = 1; i <= stage; i++)//遍历所有阶段
            {
                builder.AddNode(seconds, BossRiseBattleState.GetBattleState(i));
                // The balance node comes AheadBalanceTime earlier, and the next line adds that
                // time back, so stage starts stay on whole-day boundaries.
                int days = stageDays + (i <= duration % stage ? dayS : 0);
                seconds += days * FHelper.SecsOfDay - AheadBalanceTime;
                builder.AddNode(seconds, BossRiseBattleState.GetBalanceState(i));
                seconds += AheadBalanceTime;
            }

            return builder;
        }
    }
}
