namespace ETHotfix
{
    /// <summary>
    /// Shape is 0, so a zero-initialised hammer type is Shape.
    /// </summary>
    public class HammerType
    {
        /// <summary>
        /// 星环锤
        /// </summary>
        public const int Shape = 0;

        /// <summary>
        /// 王座锤
        /// </summary>
        public const int Throne = 1;

        /// <summary>
        /// 雕刻锤
        /// </summary>
        public const int Seal = 2;

        /// <summary>
        /// 觉醒锤
        /// </summary>
        public const int Awaken = 3;
    }
}
