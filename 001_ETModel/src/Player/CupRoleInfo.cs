namespace ETModel
{
    /// <summary>
    /// The role's side of the cross-server cup: the vote coins it holds.
    /// </summary>
    public class ZoneCupRoleInfo : IRoleObject
    {
        public override string DataKey => "zonecup";

        public ZoneCupRoleInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int VoteCoin { get => GetInt("vc"); set => SetInt("vc", value); }
    }

    /// <summary>
    /// The role's side of the guild cup: the vote coins it holds.
    /// </summary>
    public class LegionCupRoleInfo : IRoleObject
    {
        public override string DataKey => "legioncup";

        public LegionCupRoleInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int VoteCoin { get => GetInt("vc"); set => SetInt("vc", value); }
    }
}
