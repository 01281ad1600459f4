namespace ETHotfix
{
    /// <summary>
    /// 挂机进阶活动（ThemeType.Hang_Jinjie）的任务进度：每种行为一次记的进度。
    /// </summary>
    public static class ThemeHangJinJie
    {
        //组件锻造
        public const int PartForge = 1;
    }
}
