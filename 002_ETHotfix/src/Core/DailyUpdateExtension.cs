using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The day, week and month hooks of the role's records that RoleExtension's OnUpdateDaily,
    /// OnUpdateWeekly and OnUpdateMonthly call and that keep nothing by the day: none of these
    /// records holds a value that lasts a day, a week or a month, so the new period leaves them
    /// as they are.
    /// </summary>
    public static class DailyUpdateExtension
    {
        public static void UpdateDaily(this ActivityContainer self)
        {
        }

        public static void UpdateWeekly(this ActivityContainer self)
        {
        }

        public static void UpdateMonthly(this ActivityContainer self)
        {
        }

        public static void PreUpdateDaily(this ChargeData self, DailyData daily)
        {
        }

        public static void UpdateDaily(this ChargeData self)
        {
        }

        public static void UpdateDaily(this PlayerProfile self)
        {
        }

        public static void UpdateDaily(this DiceMapInfo self)
        {
        }

        public static void UpdateWeekly(this RelicContainer self)
        {
        }

        /// <summary>
        /// The figure settles at the new day (OnUpdateDaily passes -1): it keeps no daily value.
        /// </summary>
        public static void Balance(this RoleFigure self, int day)
        {
        }
    }
}
