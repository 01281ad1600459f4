using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Values that last one calendar month (local time): Update clears them when the month changes.
    /// </summary>
    public class MonthlyData : IRoleObject
    {
        public override string DataKey => "monthly";

        public MonthlyData(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        /// <summary>
        /// year * 100 + month of the stored month.
        /// </summary>
        public int Month { get => GetInt("month"); set => SetInt("month", value); }

        public bool Update(long time, bool force = false)
        {
            DateTime local = DateTime.ParseExact(DateMgr.Game.GetTimeDesc(time, "yyyyMM"), "yyyyMM", null);
            int month = local.Year * 100 + local.Month;
            if (month == Month && !force)
                return false;
            foreach (string key in new List<string>(DB.Keys))
                Remove(key);
            Month = month;
            return true;
        }
    }
}
