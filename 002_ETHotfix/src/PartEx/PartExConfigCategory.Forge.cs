using System.Collections.Generic;

namespace ETHotfix
{
    public partial class PartExConfigCategory
    {
        /// <summary>
        /// The row of the unit; null when it has none.
        /// </summary>
        public PartExConfig GetByUnitId(int unitId)
        {
            foreach (PartExConfig config in dict.Values)
            {
                if (config.UnitId == unitId)
                {
                    return config;
                }
            }
            return null;
        }

        public List<PartExConfig> GetEnabledConfigs()
        {
            List<PartExConfig> list = new List<PartExConfig>();
            foreach (PartExConfig config in dict.Values)
            {
                if (!config.Disable)
                {
                    list.Add(config);
                }
            }
            return list;
        }

        /// <summary>
        /// The unit has an enabled row: a node of the part tree.
        /// </summary>
        public bool IsPartExNode(int unitId)
        {
            PartExConfig config = GetByUnitId(unitId);
            return config != null && !config.Disable;
        }

        /// <summary>
        /// The unit is a part the forge makes: an enabled node that is not a default one.
        /// </summary>
        public bool IsPartExUnit(int unitId)
        {
            PartExConfig config = GetByUnitId(unitId);
            return config != null && !config.Disable && !config.IsDefault;
        }

        /// <summary>
        /// Fills the forge pool of the forge level (the enabled rows in the pool whose UnlockLevel
        /// it reached, with their weights); the total weight.
        /// </summary>
        public int BuildPool(int forgeLevel, List<PartExConfig> configs, List<int> weights)
        {
            int total = 0;
            foreach (PartExConfig config in dict.Values)
            {
                if (config.Disable || !config.InPool || config.UnlockLevel > forgeLevel || config.Weight <= 0)
                {
                    continue;
                }
                configs.Add(config);
                weights.Add(config.Weight);
                total += config.Weight;
            }
            return total;
        }
    }
}
