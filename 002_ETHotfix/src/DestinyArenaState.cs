/*
 * Encodes arena schedule states as ints: GetDayState packs a day into the low 8 bits and a step
 * into bits 8 to 11, and the getters and Is tests unpack them.
 */
using ETModel;

namespace ETHotfix
{
	public class DestinyArenaState
	{
        //DestinyArenaState( DayState(Day,Step) )
        //Day:1 - 28 (两个赛季)

        public const int Null = 0;
        public const int Begin = 1; //新的一天（和赛季无关）
        public const int SeasonBegin = 4097; //赛季第一天开始
        public const int SeasonBegin2 = 8193; //赛季第15天开始
        public const int DailyStart = 2; //每日发奖结束，次日重置
        public const int DailyBalance = 3; //每日发奖
        public const int SeasonBalance = 4; //赛季结算
        public const int Finish = 5; //竞技周期结束
        public const int DailyReward = 6; //每日结算发奖
        public const int SeasonReward = 7; //赛季发奖

        //确定天数的状态(Day和Step)
        public static int GetDayState(int day, int step)
        {
            // Day 5 with DailyBalance gives (3 << 8) | 5 = 773, and then GetDay(773) is 5 and
            // GetDayStep(773) is 3. The day must stay within 0 to 255 and the step within 0 to 15
            // to read back correctly.
            return (step << 8) | day;
        }

        public static int GetDay(int state)
        {
            return state & 0xff;
        }

        public static int GetDayStep(int state)
        {
            return (state & 0xf00) >> 8;
        }

        public static bool IsDailyBalance(int state)
        {
            return ((state & 0xf00) >> 8) == DailyBalance;
        }

        public static bool IsDailyReward(int state)
        {
            return ((state & 0xf00) >> 8) == DailyReward;
        }

        public static bool IsDailySettlement(int state)
        {
            return IsDailyBalance(state) || IsDailyReward(state);
        }

        public static bool IsDailyStart(int state)
        {
            return ((state & 0xf00) >> 8) == DailyStart;
        }

        public static bool IsSeasonBegin(int state)
        {
            // Compares the whole value, because SeasonBegin and SeasonBegin2 both have step bits
            // of 0.
            return state == SeasonBegin || state == SeasonBegin2;
        }
    }
}
