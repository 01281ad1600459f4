/*
 * Prices finishing a timer early with diamonds, charging every started step in full.
 */
using System;

namespace ETHotfix
{
    public static partial class PlayerExtension
    {
        /// <summary>
        /// 钻石加速完成所需钻石：剩余时间按 CommonConfig.QuickCompleteDiamond {每段分钟, 每段钻石} 向上取整计价；已完成为 0。
        /// </summary>
        public static int GetQuickCompleteDiamond(this Player self, int endTime, int now)
        {
            // The long cast keeps the int subtraction from overflowing.
            long left = (long)endTime - now;
            if (left <= 0) return 0;
            long step = CommonConfig.QuickCompleteDiamond[0] * 60L;
            // With steps of {10, 5}, step is 600 seconds; 601 seconds left gives (601+599)/600 = 2
            // steps, which costs 10.
            return (int)Math.Min(int.MaxValue, (left + step - 1) / step * CommonConfig.QuickCompleteDiamond[1]);
        }
    }
}
