namespace ETHotfix
{
    /// <summary>
    /// None (0) selects no event type.
    /// </summary>
    public class UICollectInfoEventType
    {
        public const int None = 0;
        /// <summary> 角色集合 </summary>
        public const int Unit = 1;
        /// <summary> 试炼之地 </summary>
        public const int Trial = 2;
    }
}
