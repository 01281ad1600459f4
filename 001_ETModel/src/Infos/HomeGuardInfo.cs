namespace ETModel
{
    /// <summary>
    /// The role's home guard: its level and the battles left today, the lineup (slot → {iid}),
    /// the helpers' levels (unit id → {lv}) and equipment, the endless mode's level and rewards,
    /// and the chapter rewards claimed (flags by index, one word list per chapter).
    /// </summary>
    public class HomeGuardInfo : IRoleObject
    {
        public override string DataKey => "homeguard";

        public HomeGuardInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Level { get => GetInt("lv"); set => SetInt("lv", value); }

        public int BattleNum { get => GetInt("bn"); set => SetInt("bn", value); }

        public int AssistLevel { get => GetInt("al"); set => SetInt("al", value); }

        public long RandomSeed { get => GetLong("rs"); set => SetLong("rs", value); }

        public int EndlessLevel { get => GetInt("el"); set => SetInt("el", value); }

        public int EndlessReward { get => GetInt("er"); set => SetInt("er", value); }

        public DData Slots { get => GetData("sl"); set => Set("sl", value); }

        public DData UnitLevel { get => GetData("ul"); set => Set("ul", value); }

        public DData Equip { get => GetData("eq"); set => Set("eq", value); }

        public bool CheckReward(int chapter, int index) => new BitFlagValue("rw" + chapter, 1).Check(this, index);
    }
}
