namespace ETHotfix
{
    /// <summary>
    /// The abyss's day and week hooks (RoleExtension's OnUpdateDaily/OnUpdateWeekly): the abyss
    /// keeps no value of the day or the week, so the new period leaves it as it is.
    /// </summary>
    public static partial class AbyssInfoExtension
    {
        public static void UpdateDaily(this AbyssInfo self)
        {
        }

        public static void UpdateWeekly(this AbyssInfo self)
        {
        }
    }
}
