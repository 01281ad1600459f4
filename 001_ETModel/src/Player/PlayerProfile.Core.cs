namespace ETModel
{
    public partial class PlayerProfile
    {
        private static readonly BitFlagValue s_TitleTaskBonus = new BitFlagValue("ttb", 1);

        /// <summary>
        /// The level of the hand book (its slots open by it).
        /// </summary>
        public int HandBookLevel { get => GetInt("hbl"); set => SetInt("hbl", value); }

        /// <summary>
        /// The title tasks whose bonus the role took.
        /// </summary>
        public bool CheckTitleTaskBonused(int id) => s_TitleTaskBonus.Check(this, id);

        /// <summary>
        /// Every unlock id below end counts as unlocked.
        /// </summary>
        public void SetAllUnlock(int end)
        {
            for (int id = 1; id < end; ++id)
                SetUnlock(id, true);
        }

        /// <summary>
        /// The activity of the last seven days: local day → the Active the day ended with.
        /// </summary>
        public DData Recent7DaysActiveHistory { get => GetData("r7a") ?? new DData(); set => SetData("r7a", value); }

        /// <summary>
        /// Keeps the Active of the day that ends (daily.Day) and drops the days more than seven
        /// days before the new day.
        /// </summary>
        public void UpdateRecent7DaysActiveHistory(DailyData daily, int day)
        {
            DData history = Recent7DaysActiveHistory;
            if (daily.Day > 0)
                history.SetInt(daily.Day.ToString(), daily.Active);
            foreach (string key in new System.Collections.Generic.List<string>(history.Keys))
            {
                if (int.Parse(key) <= day - 7)
                    history.Remove(key);
            }
            Recent7DaysActiveHistory = history;
        }
    }
}
