namespace ETModel
{
    /// <summary>
    /// The role's part in 神陨 (GodFall, an area-server play): whether it joined the current round
    /// ("j", the round joined: the theme's start time, 0 before any join) and whether that round's
    /// expiry bonus was tried ("eb", the round it was tried for).
    /// </summary>
    public class GodFallInfo : IRoleObject
    {
        public override string DataKey => "godfall";

        public GodFallInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public long JoinVersion { get => GetLong("j"); set => SetLong("j", value); }

        public long ExpireBonusVersion { get => GetLong("eb"); set => SetLong("eb", value); }

        public bool IsJoin() => JoinVersion > 0;

        /// <summary>
        /// Only a role that joined the round, once a round.
        /// </summary>
        public bool CanExpireBonus() => IsJoin() && ExpireBonusVersion != JoinVersion;

        /// <summary>
        /// Marks the round's expiry bonus as tried and leaves the round; the first commit shows no
        /// content of that bonus (it is the area server's), so nothing is granted here.
        /// </summary>
        public void TryDoExpireBonus()
        {
            if (!CanExpireBonus())
                return;
            ExpireBonusVersion = JoinVersion;
            JoinVersion = 0;
        }
    }
}
