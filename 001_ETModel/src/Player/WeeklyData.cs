using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Values that last one week (Monday, local time): Update clears them when the week changes.
    /// </summary>
    public class WeeklyData : IRoleObject
    {
        public override string DataKey => "weekly";

        public WeeklyData(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Week { get => GetInt("week"); set => SetInt("week", value); }

        /// <summary>
        /// True when the week of time differs from the stored one (or force): every other key is
        /// removed and the new week stored.
        /// </summary>
        public bool Update(long time, bool force = false)
        {
            int week = DateMgr.Game.GetLocalWeek(time);
            if (week == Week && !force)
                return false;
            foreach (string key in new List<string>(DB.Keys))
                Remove(key);
            Week = week;
            return true;
        }
    }
}
