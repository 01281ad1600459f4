namespace ETModel
{
    /// <summary>
    /// The role's job trial: battles left and their daily refresh, the reissue of missed days,
    /// the level reached in each of the four jobs and the boxes opened for them.
    /// </summary>
    public class JobTrialInfo : IRoleObject
    {
        public override string DataKey => "jobtrial";

        public JobTrialInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int BattleCount { get => GetInt("bc"); set => SetInt("bc", value); }

        public int RefreshTime { get => GetInt("rt"); set => SetInt("rt", value); }

        public int Reissue { get => GetInt("ri"); set => SetInt("ri", value); }

        public int ReissueNum { get => GetInt("rn"); set => SetInt("rn", value); }

        public int JobLevel1 { get => GetInt("j1"); set => SetInt("j1", value); }

        public int JobLevel2 { get => GetInt("j2"); set => SetInt("j2", value); }

        public int JobLevel3 { get => GetInt("j3"); set => SetInt("j3", value); }

        public int JobLevel4 { get => GetInt("j4"); set => SetInt("j4", value); }

        public int Box1 { get => GetInt("b1"); set => SetInt("b1", value); }

        public int Box2 { get => GetInt("b2"); set => SetInt("b2", value); }

        public int Box3 { get => GetInt("b3"); set => SetInt("b3", value); }

        public int Box4 { get => GetInt("b4"); set => SetInt("b4", value); }
    }
}
