/*
 * Loads boss target rows and resolves, for a group, the row in force on a given server day. It
 * then expands that row into one damage threshold per fill step. The category publishes itself
 * through the static Instance in EndInit. Each row builds its DamageList in OnInitialized from its
 * Damage column and CommonConfig.ThemeBossFills, and GetBonusIndex maps a damage total onto the
 * highest threshold it reaches.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [Config(ETModel.ConfigType.BatchCollect)]
    public class ThemeBossTargetConfigCategory : ACategory<ThemeBossTargetConfig>
    {
        public static ThemeBossTargetConfigCategory Instance = null;

        protected override void OnInitialized()
        {
            base.OnInitialized();
        }
        public ThemeBossTargetConfig GetConfig(int configId, int serverDay)
        {
            // Negative days are treated as day 0.
            if (serverDay < 0) { serverDay = 0; }
            ThemeBossTargetConfig config = null;
            // Each group row whose Day is at or below serverDay replaces config, and the callback
            // returns true at a group row whose Day is still ahead. With rows at Day 0, 3 and 7
            // and serverDay 5, the Day 3 row is returned; null means no row of the group applies
            // yet.
            this.dict.Foreach((key, value) =>
            {
                if (value.Group != configId) { return false; }
                if (serverDay < value.Day) { return true; }
                config = value;
                return false;
            });
            return config;
        }

        public override Type ConfigType => typeof(ThemeBossTargetConfig);
        public override string ConfigFile => "Theme/ThemeBossTargetConfig";

        public override void EndInit()
        {
            base.EndInit();
            // Set only after base.EndInit, so Instance stays null until loading has finished.
            Instance = this;
        }
    }
    public class ThemeBossTargetConfig : IConfig
    {
        protected int m_Group;
        protected int m_Day;
        protected int m_Damage;

        public List<long> DamageList { get; private set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            DamageList = new List<long>();

            var maxFill = CommonConfig.ThemeBossFills.Length;
            for (int step = 0; step < maxFill; step++)
            {
                // Each threshold is Damage times MathUtil.Pow(4) times that fill's factor,
                // computed in long. Factors {1, 2} give Damage*Pow(4) and twice that.
                long damage = Damage;
                damage *= MathUtil.Pow(4);
                damage *= CommonConfig.ThemeBossFills[step];

                DamageList.Add(damage);
            }
        }
        public int GetBonusIndex(long damage)
        {
            var index = -1;
            for (int i = 0; i < DamageList.Count; i++)
            {
                // The scan stops at the first threshold above damage. With {100, 200, 300}, a
                // damage of 250 gives 1, 50 gives -1, and 300 or more gives 2.
                if (damage < DamageList[i]) { break; }
                index = i;
            }
            return index;
        }
        public int GetMaxBonusIndex()
        {
            // Returns -1 when ThemeBossFills is empty.
            return DamageList.Count - 1;
        }
        /// <summary>
        /// An index outside the list returns 0.
        /// </summary>
        public long GetDamage(int index)
        {
            if (DamageList != null && index >= 0 && DamageList.Count > index)
            {
                return DamageList[index];
            }
            return 0;
        }
        public long GetMaxDamage()
        {
            if (DamageList != null && DamageList.Count > 0)
            {
                return DamageList[DamageList.Count - 1];
            }
            // With no thresholds, MathUtil.Pow(8) is returned as the maximum.
            return MathUtil.Pow(8);
        }

        public int Group
        {
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
        }
        public int Day
        {
            get { Initialize(); return m_Day; }
            protected set { m_Day = value; }
        }
        public int Damage
        {
            get { Initialize(); return m_Damage; }
            protected set { m_Damage = value; }
        }

        public ThemeBossTargetConfig()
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
            m_Day = base.QueryInt("Day");
            m_Damage = base.QueryInt("Damage");
        }
    }
}
