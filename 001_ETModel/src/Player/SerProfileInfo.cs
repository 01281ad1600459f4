using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// What the server keeps of the role for itself: diamonds gained and used, the hero powers it
    /// reports to the rankings (zone and per race) and the mails deleted since the last notice.
    /// </summary>
    public class SerProfileInfo : IRoleObject
    {
        public override string DataKey => "serprofile";

        public SerProfileInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public long GainDiamond { get => GetLong("gd"); set => SetLong("gd", value); }

        public long UseDiamond { get => GetLong("ud"); set => SetLong("ud", value); }

        public long RankZoneHeroPower { get => GetLong("rzp"); set => SetLong("rzp", value); }

        public long GetRankHeroPower(int race) => GetData("rhp")?.QueryLong(race.ToString()) ?? 0;

        /// <summary>
        /// The ids of the mails deleted (null when none was).
        /// </summary>
        public List<int> GetDeletedMails() => GetIntList("dm");
    }
}
