namespace ETHotfix
{
    /// <summary>
    /// 活动池编号（ThemesConfig.ThemeId，对应 ThemePoolConfig 的行）。
    /// </summary>
    public static class ThemeType
    {
        public const int Rush = ThemePoolConfig.Rush;

        public const int WishDraw = ThemePoolConfig.WishDraw;

        public const int TacticalTrial = ThemePoolConfig.TacticalTrial;
    }
}
