namespace ETModel
{
    /// <summary>
    /// A member of a guild (by the role's guid): the figure keys the guild shows of it.
    /// </summary>
    public class LegionMember : DEntity
    {
        public LegionMember(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        /// <summary>
        /// The member's post in the guild (40 and up: the leaders).
        /// </summary>
        public int Post { get => GetInt("post"); set => SetInt("post", value); }

        public int Frame { get => GetInt("frame"); set => SetInt("frame", value); }

        public long Power { get => GetLong("power"); set => SetLong("power", value); }

        public long PvpPower { get => GetLong("pvp"); set => SetLong("pvp", value); }

        public long LastOnlineTime { get => GetLong("lon"); set => SetLong("lon", value); }

        public long LastOfflineTime { get => GetLong("loff"); set => SetLong("loff", value); }

        public DData RedPacketData { get => GetData("rp"); set => SetData("rp", value); }
    }

    /// <summary>
    /// The members of a guild by the roles' guids ("members").
    /// </summary>
    public class LegionMemberContainer : ILegionContainer
    {
        public override string DataKey => "members";

        public LegionMemberContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new LegionMember(this, index, db, isDirty);
    }

    /// <summary>
    /// The guild's own progress ("profile"): its level and the bonus icons it got.
    /// </summary>
    public class LegionProfile : ILegionObject
    {
        private static readonly BitFlagValue s_BonusIcon = new BitFlagValue("bi", 1);

        public override string DataKey => "profile";

        public LegionProfile(DDomain domain) : base(domain, null)
        {
        }

        public int Level { get => GetInt("lv", 1); set => SetInt("lv", value); }

        public bool CheckBonusIcon(int id) => s_BonusIcon.Check(this, id);
    }

    public partial class Legion
    {
        public readonly LegionMemberContainer Members;

        public readonly LegionProfile Profile;

        public int Level => Profile.Level;

        public bool CheckBonusIcon(int id) => Profile.CheckBonusIcon(id);

        public LegionMember GetMember(long guid) => Members.Query<LegionMember>(RadixHelper.UID(guid));

        /// <summary>
        /// This game server made the guild (the AppId in its guid) and holds its master copy.
        /// </summary>
        public bool IsMaster => RadixHelper.AppId(Guid) == App.AppId;

        /// <summary>
        /// The version of the guild's log records a member has seen (none are kept yet: 0).
        /// </summary>
        public int GetLogRecordVersion() => 0;

        /// <summary>
        /// The guild's data as a member's client takes it.
        /// </summary>
        public DData ExportToDbase(Role role) => ExportAll();
    }
}
