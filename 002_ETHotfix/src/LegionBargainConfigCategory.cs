/*
 * Loads the bargaining table and offers a lookup of the rows that apply to a player level. EndInit
 * sets Instance.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class LegionBargainConfigCategory : ACategory<LegionBargainConfig>
    {
        public static LegionBargainConfigCategory Instance;


        /// <summary>
        /// Builds a new map on each call from every row whose level range contains level, mapping
        /// that row's Id to its Weight. For level 15, a row spanning 10 to 20 is included and one
        /// spanning 16 to 30 is not. When no row matches, the map is empty.
        /// </summary>
        public Dictionary<int,int> GetKeysByLevel(int level)
        {
            Dictionary<int,int> _keysByLevel = new Dictionary<int, int>();
            foreach (var config in this.Values)
            {
                if (config.MinLevel<= level && config.MaxLevel >= level)
                {
                    _keysByLevel.Add(config.Id,config.Weight);
                }
            }

            return _keysByLevel;
        }

        public override System.Type ConfigType
        {
            get { return typeof(LegionBargainConfig); }
        }

        public override string ConfigFile
        {
            get
            {
                return "Legion/LegionBargainConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
