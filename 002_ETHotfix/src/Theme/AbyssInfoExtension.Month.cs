namespace ETHotfix
{
    public static partial class AbyssInfoExtension
    {
        /// <summary>
        /// The abyss's month hook (RoleExtension's OnUpdateMonthly): as with the day and the week,
        /// the abyss keeps no value of the month, so the new month leaves it as it is.
        /// </summary>
        public static void UpdateMonth(this AbyssInfo self)
        {
        }
    }
}
