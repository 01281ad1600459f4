/*
 * Loads boss target reward rows and picks, for a group, the row whose Step the caller has reached.
 * It then splits that row's reward columns into bonus lists. OnInitialized reads one column per
 * fill step, Reward1 through RewardN, where N is the length of CommonConfig.ThemeBossFills, and
 * turns each column into BonusInfo entries built from consecutive value pairs. The outer list is
 * sized like ThemeBossTargetConfig.DamageList, so an index from GetBonusIndex picks the reward for
 * that threshold. The category publishes itself through the static Instance in EndInit.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [Config(ETModel.ConfigType.BatchCollect)]
    public class ThemeBossTargetRewardConfigCategory : ACategory<ThemeBossTargetRewardConfig>
    {
        public static ThemeBossTargetRewardConfigCategory Instance = null;

        protected override void OnInitialized()
        {
            base.OnInitialized();
        }
        public ThemeBossTargetRewardConfig GetConfig(int configId, int step)
        {
            ThemeBossTargetRewardConfig config = null;
            // Uses the same walk as the target lookup, keyed on Step. Group rows with Step at or
            // below step replace config, and the callback returns true at a row still ahead, so
            // Steps 0, 2 and 5 with step 3 resolve to the Step 2 row. Negative steps are not
            // clamped and match only rows with a lower Step.
            this.dict.Foreach((key, value) =>
            {
                if (value.Group != configId) { return false; }
                if (step < value.Step) { return true; }
                config = value;
                return false;
            });
            return config;
        }

        public override Type ConfigType => typeof(ThemeBossTargetRewardConfig);
        public override string ConfigFile => "Theme/ThemeBossTargetRewardConfig";

        public override void EndInit()
        {
            base.EndInit();
            // Published after base.EndInit; Instance is null until then.
            Instance = this;
        }
    }
    public class ThemeBossTargetRewardConfig : IConfig
    {
        protected int m_Group;
        protected int m_Step;
        protected int[] m_Reward1;
        protected int[] m_Reward2;
        protected int[] m_Reward3;
        protected int[] m_Reward4;
        protected int[] m_Reward5;
        protected int[] m_Reward6;
        protected int[] m_Reward7;
        protected int[] m_Reward8;
        protected int[] m_Reward9;
        protected int[] m_Reward10;
        protected int[] m_Reward11;

        public List<List<BonusInfo>> BonusInfosList { get; private set; }
        protected override void OnInitialized()
        {
            base.OnInitialized();
            BonusInfosList = new List<List<BonusInfo>>();
            var maxFill = CommonConfig.ThemeBossFills.Length;
            for (int fill = 0; fill < maxFill; fill++)
            {
                // The column is read again by name rather than through the Reward properties; fill
                // index f reads column Reward(f + 1), so fill 0 reads Reward1.
                var rewards = QueryIntArrayS("Reward" + (fill + 1));
                var bonusInfos = new List<BonusInfo>();
                for (int i = 0; i < rewards.Length; i += 2)
                {
                    // A trailing unpaired value is dropped: {a, b, c} yields one BonusInfo from a
                    // and b.
                    if (i == rewards.Length - 1) { break; }
                    bonusInfos.Add(BonusInfo.Build(rewards[i], rewards[i + 1]));
                }
                // An empty column still adds an empty list, keeping the outer index in step with
                // the fill index.
                BonusInfosList.Add(bonusInfos);
            }
        }
        public List<BonusInfo> GetBonus(int index)
        {
            // Returns null for a negative index, such as -1 from GetBonusIndex when no threshold
            // is reached, or for any index past the last fill.
            if (BonusInfosList == null || index < 0 || BonusInfosList.Count <= index) { return null; }
            return BonusInfosList[index];
        }

        public int Group
        {
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
        }
        public int Step
        {
            get { Initialize(); return m_Step; }
            protected set { m_Step = value; }
        }
        public int[] Reward1
        {
            get { Initialize(); return m_Reward1; }
            protected set { m_Reward1 = value; }
        }
        public int[] Reward2
        {
            get { Initialize(); return m_Reward2; }
            protected set { m_Reward2 = value; }
        }
        public int[] Reward3
        {
            get { Initialize(); return m_Reward3; }
            protected set { m_Reward3 = value; }
        }
        public int[] Reward4
        {
            get { Initialize(); return m_Reward4; }
            protected set { m_Reward4 = value; }
        }
        public int[] Reward5
        {
            get { Initialize(); return m_Reward5; }
            protected set { m_Reward5 = value; }
        }
        public int[] Reward6
        {
            get { Initialize(); return m_Reward6; }
            protected set { m_Reward6 = value; }
        }
        public int[] Reward7
        {
            get { Initialize(); return m_Reward7; }
            protected set { m_Reward7 = value; }
        }
        public int[] Reward8
        {
            get { Initialize(); return m_Reward8; }
            protected set { m_Reward8 = value; }
        }
        public int[] Reward9
        {
            get { Initialize(); return m_Reward9; }
            protected set { m_Reward9 = value; }
        }
        public int[] Reward10
        {
            get { Initialize(); return m_Reward10; }
            protected set { m_Reward10 = value; }
        }
        public int[] Reward11
        {
            get { Initialize(); return m_Reward11; }
            protected set { m_Reward11 = value; }
        }

        public ThemeBossTargetRewardConfig()
        {
            m_HasBonus = false;
        }
        public override bool Initialize()
        {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Group = base.QueryInt("Group");
            m_Step = base.QueryInt("Step");
            // The RewardN properties expose these raw arrays; BonusInfosList is the paired form
            // that GetBonus returns.
            m_Reward1 = base.QueryIntArrayS("Reward1");
            m_Reward2 = base.QueryIntArrayS("Reward2");
            m_Reward3 = base.QueryIntArrayS("Reward3");
            m_Reward4 = base.QueryIntArrayS("Reward4");
            m_Reward5 = base.QueryIntArrayS("Reward5");
            m_Reward6 = base.QueryIntArrayS("Reward6");
            m_Reward7 = base.QueryIntArrayS("Reward7");
            m_Reward8 = base.QueryIntArrayS("Reward8");
            m_Reward9 = base.QueryIntArrayS("Reward9");
            m_Reward10 = base.QueryIntArrayS("Reward10");
            m_Reward11 = base.QueryIntArrayS("Reward11");
        }
    }
}
