/*
 * Loads the carnival card pool table and indexes card ids by their Group. OnInitialized builds
 * that index once from every loaded row, and EndInit then publishes the category through the
 * static Instance. Each row's property getter calls Initialize first. The first access reads
 * Group, Type, Score and IsTiming from the raw config, and later accesses return the stored
 * fields.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 嘉年华翻牌的卡池：按权重类别（Group）取卡牌编号。
    /// </summary>
    [Config(-1073741568)]
    public class CarnivalCardPoolConfigCategory : ACategory<CarnivalCardPoolConfig>
    {
        /// <summary>
        /// Assigned only in EndInit, so it is null until the table has finished loading.
        /// </summary>
        public static CarnivalCardPoolConfigCategory Instance;

        private Dictionary<int, List<int>> m_Groups;

        public override Type ConfigType => typeof(CarnivalCardPoolConfig);

        public override string ConfigFile => "Theme/CarnivalCardPoolConfig";

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, List<int>>();
            foreach (CarnivalCardPoolConfig config in dict.Values)
            {
                // Rows sharing a Group collect into one list, in the order dict.Values yields
                // them.
                CollectionHelper.Add(m_Groups, config.Group, config.Id);
            }
        }

        /// <summary>
        /// 类别 group 的卡牌编号；没有时为空表。
        /// </summary>
        public List<int> GetConfigs(int group)
        {
            // A missing group gets a fresh empty list that is not stored, so adding to it has no
            // lasting effect. A found group returns the stored list itself, so changing it affects
            // later calls.
            return m_Groups.TryGetValue(group, out List<int> list) ? list : new List<int>();
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// 一种卡牌：类型（计入每日/累计卡牌数）、配对得分，计时卡配对时加时间。
    /// </summary>
    public class CarnivalCardPoolConfig : IConfig
    {
        protected int m_Group;
        protected int m_Type;
        protected int m_Score;
        protected bool m_IsTiming;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int Type { get { Initialize(); return m_Type; } protected set { m_Type = value; } }
        public int Score { get { Initialize(); return m_Score; } protected set { m_Score = value; } }
        public bool IsTiming { get { Initialize(); return m_IsTiming; } protected set { m_IsTiming = value; } }

        public override bool Initialize()
        {
            // After the first run it returns false without reading again, so each later getter
            // costs only this check.
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_Type = QueryInt("Type");
            m_Score = QueryInt("Score");
            m_IsTiming = QueryBoolean("IsTiming");
            return base.Initialize();
        }
    }
}
