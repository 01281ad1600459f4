using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A row of a theme draw table: one weighted prize.
    /// </summary>
    public abstract class ThemeDrawPropConfig : IConfig
    {
        public virtual int Group { get; protected set; }
        public virtual int ItemId { get; protected set; }
        public virtual int Num { get; protected set; }
        public virtual int Weight { get; protected set; }
        public virtual float Prop { get; protected set; }
        public virtual bool IsShow { get; protected set; }
        public virtual bool IsBroadcast { get; protected set; }
        public virtual int No { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ThemeDrawPropConfigs: the prizes of each pool (Group)
    /// with their weights at the same indexes, in table order.
    /// </summary>
    public abstract class ThemeDrawPropConfigCategory : ACategory<ThemeDrawPropConfig>
    {
        private Dictionary<int, List<ThemeDrawPropConfig>> m_Configs;

        private Dictionary<int, List<int>> m_Weights;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Configs = new Dictionary<int, List<ThemeDrawPropConfig>>();
            m_Weights = new Dictionary<int, List<int>>();
            foreach (ThemeDrawPropConfig config in dict.Values)
            {
                m_Configs.Add(config.Group, config);
                m_Weights.Add(config.Group, config.Weight);
            }
        }

        /// <summary>
        /// The prizes of the pool, or null for a pool the table lacks.
        /// </summary>
        public List<ThemeDrawPropConfig> GetConfigs(int group) => m_Configs.Get(group);

        /// <summary>
        /// The weights of the pool's prizes (same order as GetConfigs), or null.
        /// </summary>
        public List<int> GetWeights(int group) => m_Weights.Get(group);
    }
}
