/*
 * Plain data types for the soul-jade box guarantee and for one-shot hero control resistance. They
 * are a red-quality source tag, a per-draw log record, the guarantee counter state and a
 * resistance decision record. None of them holds logic; callers fill and read the fields.
 */
namespace ETHotfix
{
    /// <summary>
    /// 魂玉宝箱抽卡红色品质来源分类。
    /// </summary>
    public enum HeroSpiritBoxRedSource
    {
        Dynamic = 0,
        Guard = 1,
        FirstRed = 2
    }

    /// <summary>
    /// 魂玉宝箱单次抽卡日志。
    /// 只用于解释“为什么这次抽卡走了这个分支”。
    /// </summary>
    public struct HeroSpiritBoxDrawLog
    {
        public int Draw;
        public bool Early;
        public int RedProp;
        public int Guard;
        /// <summary>
        /// Names which of the three red-quality branches this draw took.
        /// </summary>
        public HeroSpiritBoxRedSource Source;
        public int Quality;
        public bool IsRed;
        public int NextGuard;
    }

    /// <summary>
    /// 魂玉宝箱保底状态内核。
    /// 这一层只保存计数状态。
    /// </summary>
    public struct HeroSpiritBoxState
    {
        /// <summary>
        /// As a value type, this state is copied when passed, so changes must be returned or passed
        /// by ref to persist.
        /// </summary>
        public int LastRedDraw;
        public int MissCount;
        public int NextGuard;
    }

    /// <summary>
    /// 英雄控制抗性一次性对抗状态。
    /// 记录“是否免疫、是否消费 buff、是否发事件”这些判断结果。
    /// </summary>
    public struct HeroControlResistOnceDecision
    {
        /// <summary>
        /// All fields default to false and zero, so an unset decision resists nothing, consumes
        /// nothing and publishes no event.
        /// </summary>
        public bool ShouldResist;
        public bool ConsumeMarker;
        public bool DecrementMarker;
        public int RemainingCount;
        public bool PublishEvent;
    }
}
