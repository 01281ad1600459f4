/*
 * Loads boss weakness rows and finds the row for an exact group and day. Each row is keyed by
 * Group and Day and carries a Type, an int array and a Fix64 buff value. Every getter runs
 * Initialize, which fills the fields from their named columns and skips the read when
 * m_Initialized is already set. The category publishes itself through the static Instance after
 * base.EndInit.
 */
using ETModel;
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [Config(ETModel.ConfigType.BatchCollect | ETModel.ConfigType.Server)]
    public class ThemeBossWeakConfigCategory : ACategory<ThemeBossWeakConfig>
    {
        public static ThemeBossWeakConfigCategory Instance = null;

        protected override void OnInitialized()
        {
            base.OnInitialized();
        }
        public ThemeBossWeakConfig GetConfig(int configId, int day)
        {
            ThemeBossWeakConfig config = null;
            // Unlike the target and reward lookups, which take the latest row already reached,
            // this one needs an exact Day match. The callback returns true at the matching row,
            // and null comes back when no row of the group has that day.
            this.dict.Foreach((key, value) =>
            {
                if (value.Group != configId) { return false; }
                if (day != value.Day) { return false; }
                config = value;
                return true;
            });
            return config;
        }

        public override Type ConfigType => typeof(ThemeBossWeakConfig);
        public override string ConfigFile => "Theme/ThemeBossWeakConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class ThemeBossWeakConfig : IConfig
    {
        protected int m_Group;
        protected int m_Day;
        protected int m_Type;
        protected int[] m_AddArray;
        protected Fix64 m_BuffValue;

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
        public int Type
        {
            get { Initialize(); return m_Type; }
            protected set { m_Type = value; }
        }
        public int[] AddArray
        {
            get { Initialize(); return m_AddArray; }
            protected set { m_AddArray = value; }
        }
        public Fix64 BuffValue
        {
            get { Initialize(); return m_BuffValue; }
            protected set { m_BuffValue = value; }
        }

        public ThemeBossWeakConfig()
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
            // Until Initialize runs, the protected fields hold default values, so subclasses
            // should read through the properties rather than the fields.
            m_Group = base.QueryInt("Group");
            m_Day = base.QueryInt("Day");
            m_Type = base.QueryInt("Type");
            m_AddArray = base.QueryIntArrayS("AddArray");
            m_BuffValue = base.QueryFix64("BuffValue");
        }
    }
}
