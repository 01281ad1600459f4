/*
 * Turns a numeric lucky code into a six-character string and builds the day-by-day state chain for
 * the lucky-code event. GetTable yields an alphabet shuffled by a seed, and Format uses it as
 * digit symbols after scrambling the code with the shared Feistel instance. CreateTimer lays out
 * the per-day nodes, and StartClient configures that chain from the theme's start time and starts
 * it.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class ThemeLuckyCodeConfig
    {
        public static readonly FeistelCipher Feistel = new FeistelCipher(1193046, 4);

        public const int JoinRewardId = 5;

        public const int InitialActive = 100;

        public static char[] GetTable(long seed)
        {
            char[] table = "ABDEFGHJLMNPQRSTUVWXY23456789abdefghjkrty".ToCharArray();
            // 根据种子打乱
            using var rand = RandomX.Get(seed);
            rand.Disorder(table);
            return table;
        }

        public static string Format(char[] table, long code)
        {
            // The table has 41 symbols, and 41^6 = 4,750,104,241 exceeds the uint range, so every
            // encrypted value fits in the six characters written below.
            code = Feistel.Encrypt((uint)code);
            int length = table.Length;
            Span<char> cs = stackalloc char[6];
            // 小端，从字符串尾部向前
            for (int i = 5; i >= 0; i--)
            {
                cs[i] = table[code % length];
                code /= length;
            }

            return new string(cs);
        }

        /// <summary>
        /// 启动客户端抽奖券状态机
        /// </summary>
        public static ChainTimer StartClient(ThemeLuckyCode theme, System.Action<ChainTimer> handler)
        {
            ThemesConfig config = theme.GetConfig();
            var timer = CreateTimer(config, theme.StartTime);
            timer.SetHandler(handler).SetOffset(120).ConfigDebug().ConfigSkipLoop().ConfigSkipNode().Start();
            return timer;
        }

        /// <summary>
        /// 创建抽奖券状态机
        /// </summary>
        public static ChainTimer CreateTimer(ThemesConfig config, long startTime)
        {
            var timer = ChainTimer.Create("ThemeLuckyCode").SetTime(startTime).AppendNode(0, 5);
            int time = 0;
            int duration = config.Duration;
            // 第0天第0小时开始
            for (int i = 1; i <= duration; ++i)
            {
                timer.AddNode(time, ThemeLuckyCodeState.GetPrepareState(i));
                time += (64800 + 14400); // 18小时的准备期 + 4小时的锁结算期

                timer.AddNode(time, ThemeLuckyCodeState.GetBalanceState(i));
                time += (60 * 5); // 锁号阶段

                timer.AddNode(time, ThemeLuckyCodeState.GetDisplayState(i));
                time += (54000 + 9 * 60 * 60) - (14400 + 64800 + 5 * 60); // 展示阶段，补齐一整天
            }

            timer.AddNode(time, ThemeLuckyCodeState.End);
            return timer;
        }
    }
}
