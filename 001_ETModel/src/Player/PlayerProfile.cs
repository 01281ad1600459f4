namespace ETModel
{
    /// <summary>
    /// The role's own progress: currencies, the map and tower it reached, login days, slots and
    /// the online-reward timer.
    /// </summary>
    public class PlayerProfile : IRoleObject
    {
        private static readonly BitFlagValue s_SlotUnlock = new BitFlagValue("su", 1);

        private static readonly BitFlagValue s_OnlineRewardBonus = new BitFlagValue("orb", 1);

        private static readonly BitFlagValue s_TutorialFinish = new BitFlagValue("tf", 1);

        public override string DataKey => "profile";

        public PlayerProfile(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public long CreateTime { get => GetLong("ct"); set => SetLong("ct", value); }

        public long Gold { get => GetLong("gold"); set => SetLong("gold", value); }

        public long Diamond { get => GetLong("dia"); set => SetLong("dia", value); }

        public long UnitExp { get => GetLong("uexp"); set => SetLong("uexp", value); }

        public long Exp { get => GetLong("exp"); set => SetLong("exp", value); }

        public int BattleChapter { get => GetInt("bc", 1); set => SetInt("bc", value); }

        public int BattleLevel { get => GetInt("bl", 1); set => SetInt("bl", value); }

        public int TowerLevel { get => GetInt("tl"); set => SetInt("tl", value); }

        public int LoginDays { get => GetInt("ld"); set => SetInt("ld", value); }

        public int LastActive { get => GetInt("la"); set => SetInt("la", value); }

        public long LastLoginTime { get => GetLong("llt"); set => SetLong("llt", value); }

        public long LastLogoutTime { get => GetLong("lot"); set => SetLong("lot", value); }

        public DData WorldTreeData { get => GetData("wt"); set => SetData("wt", value); }

        public int WorldTreeArrears { get => GetInt("wta"); set => SetInt("wta", value); }

        public long OnlineRewardStartTime { get => GetLong("ors"); set => SetLong("ors", value); }

        public long OnlineRewardTotalTime { get => GetLong("ort"); set => SetLong("ort", value); }

        public bool IsSlotUnlock(int id) => s_SlotUnlock.Check(this, id);

        public void SetSlotUnlock(int id, bool flag) => s_SlotUnlock.Set(this, id, flag);

        public bool IsOnlineRewardBonusRecived(int id) => s_OnlineRewardBonus.Check(this, id);

        public void SetOnlineRewardBonusRecived(int id, bool flag) => s_OnlineRewardBonus.Set(this, id, flag);

        public bool GetTutorialFinish(int type) => s_TutorialFinish.Check(this, type);

        public void SetTutorialFinish(int type, bool flag) => s_TutorialFinish.Set(this, type, flag);
    }
}
