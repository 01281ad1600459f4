/*
 * Plain data types for the fireworks flip: a flip result, an album entry, a ticket's progress, and
 * the task id the flip counts under.
 */
namespace ETHotfix
{
    /// <summary>
    /// 花火翻牌的一张结果：翻出的牌与其种子。
    /// </summary>
    public class FireworksDrawResult
    {
        /// <summary>
        /// Readonly and set only in the constructor, so a result cannot change after it is created.
        /// </summary>
        public readonly int Card;

        public readonly int Seed;

        public FireworksDrawResult(int card, int seed)
        {
            Card = card;
            Seed = seed;
        }
    }

    /// <summary>
    /// 花火翻牌图鉴的一项。
    /// </summary>
    public class FireworksDrawAlbumItem
    {
        public FireworksDrawPropConfig Config;

        public double Probability;

        public bool Collected;
    }

    /// <summary>
    /// 花火翻牌票的进度与当前奖励档位。
    /// </summary>
    public class FireworksDrawProgress
    {
        public int DrawCount;

        public int FlipValue;

        public ThemeTaskConfig CurrentTask;

        public bool Completed;
    }

    /// <summary>
    /// 花火翻牌的任务类型（ThemeTaskPoolConfig 的编号）。
    /// </summary>
    public static class FireworksTask
    {
        /// <summary>
        /// A const taken from ThemeTaskPoolConfig.FireworksCount, so the two always hold the same
        /// value.
        /// </summary>
        public const int Draw = ThemeTaskPoolConfig.FireworksCount;
    }
}
