namespace ETModel
{
    /// <summary>
    /// The role's own progress: currencies, the map and tower it reached, login days, slots and
    /// the online-reward timer.
    /// </summary>
    public partial class PlayerProfile : IRoleObject
    {
        private static readonly BitFlagValue s_SlotUnlock = new BitFlagValue("su", 1);

        private static readonly BitFlagValue s_OnlineRewardBonus = new BitFlagValue("orb", 1);

        private static readonly BitFlagValue s_TutorialFinish = new BitFlagValue("tf", 1);

        private static readonly BitFlagValue s_Unlock = new BitFlagValue("ul", 1);

        private static readonly BitFlagValue s_HeadIcon = new BitFlagValue("hi", 1);

        private static readonly BitFlagValue s_ChatFrame = new BitFlagValue("cf", 1);

        private static readonly BitFlagValue s_Exercise = new BitFlagValue("ex", 1);

        private static readonly BitFlagValue s_ExerciseReward = new BitFlagValue("exr", 1);

        private static readonly BitFlagValue s_ServerAchieveBonus = new BitFlagValue("sab", 1);

        /// <summary>
        /// The head frames the role got.
        /// </summary>
        public static readonly BitFlagValue HeadFrameFlags = new BitFlagValue("hf", 1);

        /// <summary>
        /// The dresses the role got, by their save key.
        /// </summary>
        public static readonly BitFlagValue HaveDress = new BitFlagValue("hd", 1);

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

        public int LodeBossLevel { get => GetInt("lbl"); set => SetInt("lbl", value); }

        public int CollectValue { get => GetInt("cv"); set => SetInt("cv", value); }

        public int EmblemValue { get => GetInt("ev"); set => SetInt("ev", value); }

        public int ArtisanLevel { get => GetInt("al"); set => SetInt("al", value); }

        public int WorldTreeLevel { get => GetInt("wtl"); set => SetInt("wtl", value); }

        public int UnitBagLevel { get => GetInt("ubl"); set => SetInt("ubl", value); }

        /// <summary>
        /// The head frames that last a while: frame key → the time they end.
        /// </summary>
        public DData LimitedHead { get => GetData("lh") ?? new DData(); set => SetData("lh", value); }

        /// <summary>
        /// The charge buff: the level paid for, how often it was used (in the tower too), and the
        /// times of the second buff.
        /// </summary>
        public int ChargeBuffPay { get => GetInt("cbp"); set => SetInt("cbp", value); }

        public int ChargeBuffTimes { get => GetInt("cbt"); set => SetInt("cbt", value); }

        public int ChargeBuffTowerTimes { get => GetInt("cbtt"); set => SetInt("cbtt", value); }

        public int ChargeBuff2Times { get => GetInt("cb2t"); set => SetInt("cb2t", value); }

        public int ChatFrame { get => GetInt("chf"); set => SetInt("chf", value); }

        public int BlessLevel { get => GetInt("bll"); set => SetInt("bll", value); }

        /// <summary>
        /// The newest head icon, head frame, chat frame, dress and guild icon the client has not
        /// shown yet (0: none). 1213 clears them: an id clears the mark of that item, 0 the kind's.
        /// </summary>
        public void SetNewHeadIcon(int id) => ClearNew("nhi", id);

        public void SetNewHeadFrame(int id) => ClearNew("nhf", id);

        public void SetNewChatFrame(int id) => ClearNew("ncf", id);

        public void SetNewDress(int id) => ClearNew("nds", id);

        public void SetNewLegionIcon(int id) => ClearNew("nli", id);

        private void ClearNew(string key, int id)
        {
            if (id == 0 || GetInt(key) == id)
                SetInt(key, 0);
        }

        public bool IsUnlock(int id) => s_Unlock.Check(this, id);

        public void SetUnlock(int id, bool flag) => s_Unlock.Set(this, id, flag);

        public bool HasHeadIcon(int id) => s_HeadIcon.Check(this, id);

        public void SetGotHeadIcon(int id) => s_HeadIcon.Set(this, id, true);

        public bool HasHeadFrame(int id) => HeadFrameFlags.Check(this, id);

        /// <summary>
        /// Marks the head frame got; seed is the frame's time (its LimitedHead entry, read back by
        /// the recovery at login) for a frame that lasts a while.
        /// </summary>
        public bool SetGotHeadFrame(int id, int seed = 0)
        {
            HeadFrameFlags.Set(this, id, true);
            if (seed != 0)
            {
                DData times = LimitedHead;
                times.SetInt(id.ToString(), seed);
                LimitedHead = times;
            }
            return true;
        }

        public bool HasChatFrame(int id) => s_ChatFrame.Check(this, id);

        public void SetGotChatFrame(int id) => s_ChatFrame.Set(this, id, true);

        public bool GetHaveDress(int saveKey) => HaveDress.Check(this, saveKey);

        public void AddDress(int saveKey) => HaveDress.Set(this, saveKey, true);

        /// <summary>
        /// The dress a unit wears (0: none).
        /// </summary>
        public int GetDress(int unitId) => GetData("dr")?.QueryInt(unitId.ToString()) ?? 0;

        public void SetDress(int unitId, int dress)
        {
            DData dresses = GetData("dr") ?? new DData();
            if (dress == 0)
                dresses.Remove(unitId.ToString());
            else
                dresses.SetInt(unitId.ToString(), dress);
            SetData("dr", dresses);
        }

        public bool IsExercise(int id) => s_Exercise.Check(this, id);

        public bool IsExerciseReward(int id) => s_ExerciseReward.Check(this, id);

        public bool CheckServerAchieveBonus(int id) => s_ServerAchieveBonus.Check(this, id);

        public bool IsSlotUnlock(int id) => s_SlotUnlock.Check(this, id);

        public void SetSlotUnlock(int id, bool flag) => s_SlotUnlock.Set(this, id, flag);

        public bool IsOnlineRewardBonusRecived(int id) => s_OnlineRewardBonus.Check(this, id);

        public void SetOnlineRewardBonusRecived(int id, bool flag) => s_OnlineRewardBonus.Set(this, id, flag);

        public bool GetTutorialFinish(int type) => s_TutorialFinish.Check(this, type);

        public void SetTutorialFinish(int type, bool flag) => s_TutorialFinish.Set(this, type, flag);
    }
}
