namespace ETHotfix
{
    /// <summary>
    /// 抽奖券状态机的状态：活动开始前为 Idle（5），第 day 天依次为准备（day * 10 + 1）、锁号结算（+2）、
    /// 展示（+3），最后为 End。
    /// </summary>
    public static class ThemeLuckyCodeState
    {
        public const int End = 0;

        public const int Idle = 5;

        public static int GetPrepareState(int day) => day * 10 + 1;

        public static int GetBalanceState(int day) => day * 10 + 2;

        public static int GetDisplayState(int day) => day * 10 + 3;
    }
}
