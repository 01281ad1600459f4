namespace ETHotfix
{
    /// <summary>
    /// 钻石保底: the draws counted toward the diamond guarantee; it is due at
    /// CommonConfig.ThemeDrawDiamondLimit draws and starts again once the diamonds came.
    /// </summary>
    public static class DrawInfoExtension
    {
        public static void AddDiamondTotalTimes(this DrawInfo self, int times)
        {
            self.DiamondTotalTimes += times;
        }

        public static bool CheckDiamondGuard(this DrawInfo self)
        {
            return self.DiamondTotalTimes >= CommonConfig.ThemeDrawDiamondLimit;
        }

        public static void ResetDiamondGuardTimes(this DrawInfo self)
        {
            self.DiamondTotalTimes = 0;
        }
    }
}
