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
        /// What the role charged today: the money and the game's own count.
        /// </summary>
        public int Charge { get => GetInt("chg"); set => SetInt("chg", value); }

        public int GameCharge { get => GetInt("gchg"); set => SetInt("gchg", value); }

        /// <summary>
        /// The second charge buff's grants of the day, by config id ({t: granted, u: used}).
        /// </summary>
        public DData ChargeBuff2Data { get => GetData("cb2"); set => SetData("cb2", value); }

        public DData RedPacketDailyHistory { get => GetData("rph"); set => SetData("rph", value); }

        public int RedPacketDailyTimes { get => GetInt("rpt"); set => SetInt("rpt", value); }

        /// <summary>
        /// How often a unit was raised today, by its id.
        /// </summary>
        public int GetDailyUnitUpFlag(int id) => GetData("uup")?.QueryInt(id.ToString()) ?? 0;

        /// <summary>
        /// A copy of the stored keys, to remove from while walking it.
        /// </summary>
        public List<string> MutableKeys => new List<string>(DB.Keys);
    }
}
