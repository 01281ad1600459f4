/*
 * Indexes dice-map achievement rows by Group and then by Level, so they can be looked up by that
 * pair, counted per group, or listed by group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
	public class DiceMapAchieveConfigCategory : ACategory<DiceMapAchieveConfig>
	{
		private Dictionary<int, Dictionary<int, DiceMapAchieveConfig>> m_Groups;
        public static DiceMapAchieveConfigCategory Instance;

        protected override void OnInitialized()
        {
	        base.OnInitialized();

	        m_Groups = new Dictionary<int, Dictionary<int, DiceMapAchieveConfig>>();
	        foreach (var config in dict.Values)
	        {
		        if (!m_Groups.TryGetValue(config.Group, out var group))
		        {
			        group = new Dictionary<int, DiceMapAchieveConfig>();
			        m_Groups.Add(config.Group, group);
		        }

		        // Dictionary.Add throws ArgumentException when two rows share a Group and Level,
		        // so each pair must be unique in the data.
		        group.Add(config.Level, config);
	        }
        }

        public DiceMapAchieveConfig GetConfig(int group, int level)
        {
	        return m_Groups.Get(group, level);
        }

        public int GetMaxLevel(int group)
        {
	        if (!m_Groups.TryGetValue(group, out var groupInfo)) return 0;
	        // Returns the level count, which equals the top Level only if Levels run 1 to N
	        // without gaps; an unknown group gives 0.
	        return groupInfo.Count;
        }

        public List<int> GetGroups()
        {
	        // ToList returns a new list, so callers can change it without touching the index.
	        return m_Groups.Keys.ToList();
        }
        
		public override Type ConfigType => typeof(DiceMapAchieveConfig);

		public override string ConfigFile => "DiceMap/DiceMapAchieveConfig";

        public override void EndInit()
        {
	        base.EndInit();
	        Instance = this;
        }
    }
}
