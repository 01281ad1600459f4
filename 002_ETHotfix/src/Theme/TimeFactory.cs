namespace ETHotfix
{
    /// <summary>
    /// 按时间累计产出：Time 是上次结算的时间，Value 是上次结算剩下不足一个单位的秒数。
    /// </summary>
    public class TimeFactory
    {
        public long Time { get; private set; }

        public int Value { get; private set; }

        /// <summary>
        /// startNow：没有结算过（time 为 0）时从现在开始计。
        /// </summary>
        public TimeFactory(int value, long time, bool startNow)
        {
            Value = value;
            Time = time <= 0 && startNow ? ETModel.DateMgr.Game.Now : time;
        }

        /// <summary>
        /// 结算到 now：累计的秒数（加上次剩下的，超过 cap 时按 cap 计，cap 为 0 不限）按 unit 秒一个单位，
        /// 返回单位数乘 rate；剩下不足一个单位的秒数留到下次。
        /// </summary>
        public int Balance(int unit, int rate, long cap, long now)
        {
            long elapsed = now - Time + Value;
            if (elapsed < 0)
            {
                return 0;
            }
            if (cap > 0 && elapsed > cap)
            {
                elapsed = cap;
            }
            long units = elapsed / unit;
            Value = (int)(elapsed % unit);
            Time = now;
            return (int)(units * rate);
        }
    }
}
