using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The featured match of a vote round (BuildVoteMatch's document): the two legions (p1, p3),
    /// their teams (p2, p4) and roles (p9, p10), the seed (p5), the winning side (p6: 1 or 2) and
    /// the votes each side got.
    /// </summary>
    public class ZoneLegionCupMatch : DEntity
    {
        public ZoneLegionCupMatch(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        public string Guid1 => GetString("p1");

        public DData Team1 => GetData("p2");

        public string Guid2 => GetString("p3");

        public DData Team2 => GetData("p4");

        public long Seed => GetLong("p5");

        public int Winner => GetInt("p6");

        public System.Collections.Generic.List<string> TeamList1 => DB.QueryStringList("p9");

        public System.Collections.Generic.List<string> TeamList2 => DB.QueryStringList("p10");

        /// <summary>
        /// A vote is saved at once, with the voter the handler set before it.
        /// </summary>
        public int Vote1 { get => GetInt("v1"); set => SetVote("v1", value); }

        public int Vote2 { get => GetInt("v2"); set => SetVote("v2", value); }

        private void SetVote(string key, int value)
        {
            SetInt(key, value);
            Domain.FlushAsync().Coroutine();
        }
    }

    /// <summary>
    /// The featured matches by vote round (1-based).
    /// </summary>
    public class ZoneLegionCupMatches : AGameplayContainer
    {
        public override string DataKey => "p5";

        public ZoneLegionCupMatches(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty)
        {
            return new ZoneLegionCupMatch(this, index, db, isDirty);
        }

        public ZoneLegionCupMatch GetMatch(int round) => Query<ZoneLegionCupMatch>(round);

        public ZoneLegionCupMatch AddMatch(int round, DData vote) => (ZoneLegionCupMatch)New(round.ToString(), vote);
    }

    /// <summary>
    /// The replay of a final-stage match: the lanes' results (ResultData) and the teams' state
    /// between rounds (CacheData).
    /// </summary>
    public class ZoneLegionCupBattleResult : DEntity
    {
        public ZoneLegionCupBattleResult(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        public DData ResultData => GetData("p1");

        public DData CacheData => GetData("p2");
    }

    /// <summary>
    /// The replays by group and winner slot.
    /// </summary>
    public class ZoneLegionCupBattleResults : AGameplayContainer
    {
        public override string DataKey => "p6";

        public ZoneLegionCupBattleResults(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty)
        {
            return new ZoneLegionCupBattleResult(this, index, db, isDirty);
        }

        public ZoneLegionCupBattleResult GetResult(int group, int index) => Query<ZoneLegionCupBattleResult>($"{group}_{index}");

        public ZoneLegionCupBattleResult AddResult(int group, int index, DData result) => (ZoneLegionCupBattleResult)New($"{group}_{index}", result);
    }
}
