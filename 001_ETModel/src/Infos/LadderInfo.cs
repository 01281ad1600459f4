namespace ETModel
{
    /// <summary>
    /// The role's ladder: its level and its units' level there, the best score, the battles
    /// fought and won.
    /// </summary>
    public class LadderInfo : IRoleObject
    {
        public override string DataKey => "ladder";

        public LadderInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int LadderLevel { get => GetInt("ll", 1); set => SetInt("ll", value); }

        public int LadderUnitLevel { get => GetInt("lu", 1); set => SetInt("lu", value); }

        public int MaxScore { get => GetInt("ms"); set => SetInt("ms", value); }

        public int WinAmount { get => GetInt("wa"); set => SetInt("wa", value); }

        public int FightAmount { get => GetInt("fa"); set => SetInt("fa", value); }
    }
}
