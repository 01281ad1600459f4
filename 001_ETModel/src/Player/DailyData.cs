using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Values that last one day: DailyDataExtension.Update clears every key but "day" when the
    /// local day changes.
    /// </summary>
    public class DailyData : IRoleObject
    {
        public override string DataKey => "daily";

        public DailyData(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Day { get => GetInt("day"); set => SetInt("day", value); }

        public int ServerDay { get => GetInt("sd"); set => SetInt("sd", value); }

        public int Active { get => GetInt("act"); set => SetInt("act", value); }

        /// <summary>
        /// A copy of the stored keys, to remove from while walking it.
        /// </summary>
        public List<string> MutableKeys => new List<string>(DB.Keys);
    }
}
