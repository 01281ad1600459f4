using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The round targets of an anniversary game (Theme/AnniversaryGameTargetConfig), listed by the
    /// theme's id (Group); each target is claimed under its No.
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class AnniversaryGameTargetConfigCategory : ACategory<AnniversaryGameTargetConfig>
    {
        public static AnniversaryGameTargetConfigCategory Instance;

        private Dictionary<int, List<AnniversaryGameTargetConfig>> m_Groups;

        public override Type ConfigType => typeof(AnniversaryGameTargetConfig);

        public override string ConfigFile => "Theme/AnniversaryGameTargetConfig";

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, List<AnniversaryGameTargetConfig>>();
            foreach (AnniversaryGameTargetConfig config in dict.Values)
                m_Groups.Add(config.Group, config);
        }

        /// <summary>
        /// The targets of that theme in table order, or null.
        /// </summary>
        public List<AnniversaryGameTargetConfig> GetConfigs(int group) => m_Groups.Get(group);

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class AnniversaryGameTargetConfig : IConfig
    {
        protected int m_Group;
        protected int m_No;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_No = QueryInt("No");
            return base.Initialize();
        }
    }
}
