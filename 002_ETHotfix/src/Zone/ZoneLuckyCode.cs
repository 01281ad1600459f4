/*
 * Holds one lucky-code activity's cross-server record as a domain with two stored parts: a profile
 * with a counter of the last code handed out, and a container of entries keyed by code. An
 * exchange raises the counter and adds an entry under the new number.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 幸运回馈的跨服记录：每个活动一份，发出的最后一个码（Profile）和每个码的玩家（Codes：码 → 玩家）。
    /// </summary>
    public class ZoneLuckyCode : ZoneThemeDomain
    {
        public readonly ZoneLuckyCodeProfile Profile;

        public readonly ZoneLuckyCodes Codes;

        public ZoneLuckyCode(string domainKey) : base(domainKey)
        {
            Profile = new ZoneLuckyCodeProfile(this);
            Codes = new ZoneLuckyCodes(this);
        }
    }

    public class ZoneLuckyCodeProfile : AGameplayObject
    {
        public override string DataKey => "p1";

        public ZoneLuckyCodeProfile(DDomain domain) : base(domain, null, false)
        {
        }

        /// <summary>
        /// Raised by one on each exchange; the new value becomes the index of the entry created for
        /// it.
        /// </summary>
        public int LastCode { get => GetInt("p1"); set => CompareSetInt("p1", value); }
    }

    public class ZoneLuckyCodes : AGameplayContainer
    {
        public override string DataKey => "p2";

        public ZoneLuckyCodes(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty)
        {
            return new ZoneLuckyCodeEntry(this, index, db, isDirty);
        }
    }

    /// <summary>
    /// 一个码（序号）和兑换它的玩家（ActorId）。
    /// </summary>
    public class ZoneLuckyCodeEntry : DEntity
    {
        public ZoneLuckyCodeEntry(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        /// <summary>
        /// The code is the entry's key parsed back to a number, e.g. index "42" gives 42.
        /// </summary>
        public int Value => int.Parse(Index);

        public long Role { get => GetLong("p1"); set => CompareSetLong("p1", value); }
    }
}
