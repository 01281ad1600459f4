namespace ETHotfix
{
    /// <summary>
    /// BOSS来袭UI类型
    /// </summary>
    public class UIBossCommingType
    {
        /// <summary>
        /// BOSS
        /// </summary>
        public const int Boss = 0;

        /// <summary>
        /// 邪魔
        /// </summary>
        public const int Zob = 1;
    }
}
