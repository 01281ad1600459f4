/*
 * Named theme pool ids; three are aliases of ThemePoolConfig constants and one is a fixed number.
 */
namespace ETHotfix
{
    /// <summary>
    /// 活动池编号（ThemesConfig.ThemeId，对应 ThemePoolConfig 的行）。
    /// </summary>
    public static class ThemeType
    {
        /// <summary>
        /// These are aliases, so renumbering a pool constant changes them too.
        /// </summary>
        public const int Rush = ThemePoolConfig.Rush;

        public const int WishDraw = ThemePoolConfig.WishDraw;

        public const int TacticalTrial = ThemePoolConfig.TacticalTrial;

        //挂机进阶（活动任务进度编号，ThemeTaskPoolConfig 之后的空号）
        public const int Hang_Jinjie = 135;
    }
}
