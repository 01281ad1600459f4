namespace ETHotfix
{
    /// <summary>
    /// The themes (ThemeId) a feature of the role looks up.
    /// </summary>
    public static class FeatureType
    {
        public const int ChainGift = ThemePoolConfig.ChainGift;
        public const int HeroBoost = ThemePoolConfig.HeroBoostGift;
    }
}
