namespace ETModel
{
    /// <summary>
    /// Kinds of boxes (BoxConfig's BoxType column; a box item's ChildType holds the same number).
    /// </summary>
    public enum BoxType
    {
        None = 0,
        Random,
        Simulate,
        ShowItem,
        ObtainShowItem,
        Obtain,
        Time,
        TimeWeeks,
        TIME_DAY,
        TIME_MONTH,
        OPTIONAL,
        OPTIONAL_LIMIT,
        OPTIONAL_LIMIT2,
        OBTAIN_ALL,
        GOLIN,
        FIX,
    }

    public static class BoxTypeHelper
    {
        /// <summary>
        /// True when the box is of that kind.
        /// </summary>
        public static bool Is(this BoxType self, BoxType other)
        {
            return self == other;
        }
    }
}
