namespace ETModel
{
    /// <summary>
    /// The role's 阵营战 (camp war) season record, kept for the round it belongs to (Version, the
    /// theme's start time): tokens used, attacks, shop buys, honor gained, cities taken, and the
    /// faction it stands in ("f").
    /// </summary>
    public class CampWarInfo : IRoleObject
    {
        public override string DataKey => "campwar";

        public CampWarInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public long Version { get => GetLong("v"); set => SetLong("v", value); }

        public int Faction { get => GetInt("f"); set => SetInt("f", value); }

        public int AttackTokenUsed { get => GetInt("atu"); set => SetInt("atu", value); }

        public int MoveTokenUsed { get => GetInt("mtu"); set => SetInt("mtu", value); }

        public int AttackTimes { get => GetInt("at"); set => SetInt("at", value); }

        public int ShopBuyTimes { get => GetInt("sbt"); set => SetInt("sbt", value); }

        public int HonorGained { get => GetInt("hg"); set => SetInt("hg", value); }

        public int OccupyCityCount { get => GetInt("occ"); set => SetInt("occ", value); }

        /// <summary>
        /// The season's counters start again from zero.
        /// </summary>
        public void ClearSeasonData()
        {
            Version = 0;
            AttackTokenUsed = 0;
            MoveTokenUsed = 0;
            AttackTimes = 0;
            ShopBuyTimes = 0;
            HonorGained = 0;
            OccupyCityCount = 0;
        }

        /// <summary>
        /// When the activity ends the role stands in no faction any more.
        /// </summary>
        public void RevokeFactionOnActivityEnd()
        {
            Faction = 0;
        }
    }
}
