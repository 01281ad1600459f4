/*
 * Encodes theme boss timer states as integers and builds the chain timers that step through
 * battle, settling and balance phases, and through fill steps. A phase state packs the phase into
 * bits 4 to 7 and the stage into bits 0 to 3. Fill states shift the step left by two, so each
 * encoding is read with its own helpers. CreateTimer lays out phase nodes as offsets in seconds,
 * CreateFillTimer places fill nodes at fixed hours of the day, and StartClient wraps CreateTimer
 * with a handler and starts it.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemeBossTimerState
    {
        /// <summary>
        /// Null and Battle share the value 0, so a state of 0 reads as the battle state of stage 0.
        /// </summary>
        public const int Null = 0;
        public const int Battle = 0;
        public const int Settling = 1;
        public const int Balanced = 2;

        public static int GetBattleState(int stage)
        {
            // Shift binds tighter than |, so this is (phase << 4) | stage. GetSettlingState(2)
            // gives 16 | 2 = 18, and GetStage(18) gives 2. Stages must stay within 0 to 15, or
            // they spill into the phase bits.
            return Battle << 4 | stage;
        }
        public static int GetSettlingState(int stage)
        {
            return Settling << 4 | stage;
        }
        public static int GetBalanceState(int stage)
        {
            return Balanced << 4 | stage;
        }
        public static int GetStage(int state)
        {
            return state & 0xF;
        }

        /// <summary>
        /// These keep a state's stage and swap its phase: from 18, the rank start state is 2 and
        /// the rank end state is 34.
        /// </summary>
        public static int GetRankStartState(int state)
        {
            return GetBattleState(GetStage(state));
        }
        public static int GetRankEndState(int state)
        {
            return GetBalanceState(GetStage(state));
        }
        public static int GetSettlingTime(int state)
        {
            return GetSettlingState(GetStage(state));
        }

        public static bool IsBattleState(int state)
        {
            // Compares only the phase bits, so every stage of that phase matches.
            return (state & 0xF0) == Battle << 4;
        }
        public static bool IsSettlingState(int state)
        {
            return (state & 0xF0) == Settling << 4;
        }
        public static bool IsBalanceState(int state)
        {
            return (state & 0xF0) == Balanced << 4;
        }
        public static int GetFillState(int step)
        {
            // Step 3 gives 12, and GetFillStep(12) gives 3; the low two bits stay clear.
            return step << 2;
        }
        public static int GetFillStep(int state)
        {
            return state >> 2;
        }
    }
    public class ThemeBossTimerConfig
    {
        public static readonly int[] FillTimeList = { 9, 13, 18, 22 };
        public const int SettlingTime = 600;//主题boss结算时长（秒）
        public const int Duration = 3; // 主题周期(天)

        public static ChainTimer StartClient(ETModel.ThemeBoss theme, System.Action<ChainTimer> handler = null)
        {
            var config = theme.GetConfig();
            var chainTimer = CreateTimer(theme.GetConfig(), theme.StartTime);
            // The handler may be null; the timer is returned already started so the caller can
            // keep it.
            chainTimer.SetHandler(handler).SetOffset(90).ConfigDebug(true).ConfigSkipLoop(true).ConfigSkipNode(true).Start();
            return chainTimer;
        }

        public static ChainTimer CreateTimer(ThemesConfig config, long startTime)
        {
            var STage = 3;
            var Duration = config.Duration;
            var chainTimer = ChainTimer.Create("ThemeBoss").SetTime(startTime).ConfigSkipNode(true);
            // The theme with ThemeId 261 and Duration 10 gets three back-to-back 3-day stages.
            // Stage 2 battles from 259200, settles at 517800 and balances at 518400 seconds.
            if (config.ThemeId == 261 && Duration == 10)
            {
                for (int Index = 1; Index <= STage; Index++)
                {
                    int pBattleStartTime = (Index - 1) * STage * 86400;
                    int pStateChangeTime = Index * STage * 86400;
                    chainTimer.AddNode(pBattleStartTime, ThemeBossTimerState.GetBattleState(Index));
                    chainTimer.AddNode(pStateChangeTime - SettlingTime, ThemeBossTimerState.GetSettlingState(Index));
                    chainTimer.AddNode(pStateChangeTime, ThemeBossTimerState.GetBalanceState(Index));
                }
                return chainTimer;
            }
            int Time = 0;
            // Otherwise each 7-day cycle (two 3-day stages plus a 1-day gap) yields an odd and an
            // even stage. Duration 14 gives 2 cycles and stages 1 to 4, and any Duration under 7
            // adds no nodes.
            int Count = Duration / (2 * STage + 1);
            for (int Index = 0; Index < Count; Index++)
            {
                int pIndex = 2 * Index + 1;
                chainTimer.AddNode(Time, ThemeBossTimerState.GetBattleState(pIndex));
                Time += STage * 86400 - SettlingTime;
                chainTimer.AddNode(Time, ThemeBossTimerState.GetSettlingState(pIndex));
                Time += SettlingTime;
                chainTimer.AddNode(Time, ThemeBossTimerState.GetBalanceState(pIndex));

                pIndex = 2 * Index + 2;
                // The even stage's battle node shares its time with the odd stage's balance node.
                chainTimer.AddNode(Time, ThemeBossTimerState.GetBattleState(pIndex));
                Time += STage * 86400 - SettlingTime;
                chainTimer.AddNode(Time, ThemeBossTimerState.GetSettlingState(pIndex));
                Time += SettlingTime;
                chainTimer.AddNode(Time, ThemeBossTimerState.GetBalanceState(pIndex));

                Time += 86400;
            }
            return chainTimer;
        }
        public static ChainTimer CreateFillTimer(long startTime)
        {
            var timer = ChainTimer.Create("CreateFillTimer").SetTime(startTime).AddNode(0, 0).ConfigSkipNode(true);

            var step = 0;
            var time = 0;
            // Fill nodes are capped both by the number of fill factors and by three days of four
            // slots each, so at most 12 fills are scheduled.
            var days = CommonConfig.ThemeBossFills.Length;
            for (int day = 0; day < 3; day++)
            {
                foreach (var hour in FillTimeList)
                {
                    step++;
                    // With six fills, steps 1 to 4 land at hours 9, 13, 18 and 22 of the first
                    // day, and steps 5 and 6 land at 118800 and 133200 seconds.
                    timer.AddNode(time + hour * 3600, ThemeBossTimerState.GetFillState(step));
                    if (step >= days) { break; }
                }
                if (step >= days) { break; }
                time += 86400;
            }

            return timer;
        }

        public static int GetServerDay(ChainTimer timer, int stage, long serverTime)
        {
            var stateTime = timer.GetStateTime(ThemeBossTimerState.GetBattleState(stage));
            // Day 1 covers the first 86400 seconds after the stage's battle node, so 129600
            // seconds after it gives day 2. The difference is cast to int before the division.
            var day = (int)(serverTime - stateTime) / 86400 + 1;
            return day;
        }
    }
}
