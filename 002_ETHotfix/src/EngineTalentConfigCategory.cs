/*
 * Engine talent rows are grouped by their Arrange value once loaded, and the category publishes
 * itself as Instance. GetArrange returns how many distinct Arrange values exist, and GetNodes
 * returns the rows of one Arrange value, or null for a value that has no rows.
 */
using ETModel;
using System;
using System.Collections.Generic;


namespace ETHotfix
{
    [Config(-1073741568)]
    public class EngineTalentConfigCategory : ACategory<EngineTalentConfig>
    {
        private Dictionary<int, List<EngineTalentConfig>> m_Groups;

        public static EngineTalentConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(EngineTalentConfig); }
        }
        public override string ConfigFile
        {
            get { return "EngineTalentConfig"; }
        }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, List<EngineTalentConfig>>();
            foreach (EngineTalentConfig config in this.dict.Values)
            {
                // Within each group, rows keep the iteration order of the loaded dictionary.
                if (!m_Groups.ContainsKey(config.Arrange))
                {
                    m_Groups.Add(config.Arrange, new List<EngineTalentConfig>());
                }
                m_Groups[config.Arrange].Add(config);
            }
        }
        /// <summary>
        /// 获取分支
        /// </summary>
        /// <returns></returns>
        public int GetArrange()
        {
            // This counts groups rather than returning the highest Arrange value, so Arrange
            // values 1 and 3 give 2.
            return m_Groups.Count;
        }
        /// <summary>
        /// 获取节点
        /// </summary>
        /// <param name="arrange"></param>
        /// <returns></returns>
        public List<EngineTalentConfig> GetNodes(int arrange)
        {
            if (m_Groups.TryGetValue(arrange, out var nodes))
                return nodes;
            return null;
        }
    }
}
