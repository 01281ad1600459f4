using System.Linq;

namespace ETHotfix
{
    /// <summary>
    /// 活动关卡表按序号（No）找关卡，按章节（Chapter）找解锁延时。
    /// </summary>
    public abstract partial class ThemeChapterConfigCategory
    {
        /// <summary>
        /// 序号 no 的关卡；没有为 null。
        /// </summary>
        public ThemeChapterConfig GetConfig(int no)
        {
            return dict.Values.FirstOrDefault(c => c.No == no);
        }

        /// <summary>
        /// 进度 no 之后的下一关（序号大于 no 的最小的一关）；没有为 null。
        /// </summary>
        public ThemeChapterConfig GetNextConfig(int no)
        {
            return dict.Values.Where(c => c.No > no).OrderBy(c => c.No).FirstOrDefault();
        }

        /// <summary>
        /// 章节的解锁延时（秒，从活动开始算）：章节第一关的 Delay，没有这一章为 0。
        /// </summary>
        public int GetUnlockDelay(int chapter)
        {
            return dict.Values.Where(c => c.Chapter == chapter).OrderBy(c => c.No).FirstOrDefault()?.Delay ?? 0;
        }
    }
}
