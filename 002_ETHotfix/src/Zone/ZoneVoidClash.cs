/*
 * Defines the ZoneVoidClash record as a domain with the base key "voidclash". Its constructor
 * builds two data objects tied to that domain: the profile, stored under "p1", whose Version is
 * kept in its field "p1", and the score container, stored under "p2".
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 魔渊鏖战（虚空战场）的跨服记录：本期版本（活动开始时间，Profile）和各服玩家报来的积分
    /// （guid → "v"，Scores）。
    /// </summary>
    public class ZoneVoidClash : ZoneThemeDomain
    {
        public readonly ZoneVoidClashProfile Profile;

        public readonly ZoneVoidClashScores Scores;

        public ZoneVoidClash() : base("voidclash")
        {
            Profile = new ZoneVoidClashProfile(this);
            Scores = new ZoneVoidClashScores(this);
        }
    }

    public class ZoneVoidClashProfile : AGameplayObject
    {
        public override string DataKey => "p1";

        public ZoneVoidClashProfile(DDomain domain) : base(domain, null, false)
        {
        }

        public long Version { get => GetLong("p1"); set => CompareSetLong("p1", value); }
    }

    public class ZoneVoidClashScores : ZoneDataContainer
    {
        public override string DataKey => "p2";

        public ZoneVoidClashScores(DDomain domain) : base(domain)
        {
        }
    }
}
