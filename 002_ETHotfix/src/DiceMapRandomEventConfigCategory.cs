/*
 * Indexes random-event rows by Type as lists of ids and resolves them back to rows on request,
 * while level rows for three node types are found by a computed id.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
	public class DiceMapRandomEventConfigCategory : ACategory<DiceMapRandomEventConfig>
	{
		/// <summary>
		/// Maps each Type to the ids of its rows, in the order dict.Foreach visits them.
		/// </summary>
		private Dictionary<int, List<int>> m_TypeDict;
        public static DiceMapRandomEventConfigCategory Instance;
        
        protected override void OnInitialized()
        {
	        base.OnInitialized();

	        m_TypeDict = new Dictionary<int, List<int>>();
	        dict.Foreach((key, value) =>
	        {
		        if (m_TypeDict.TryGetValue(value.Type, out var typeList))
		        {
			        typeList.Add(value.Id);
		        }
		        else
		        {
			        typeList = new List<int>();
			        typeList.Add(value.Id);
			        m_TypeDict.Add(value.Type, typeList);
		        }
	        });
        }

        /// <summary>
        /// Builds a new list on each call by looking up every id with Get, so an unknown type gives
        /// an empty list rather than null.
        /// </summary>
        public List<DiceMapRandomEventConfig> GetTypeEventList(int type)
        {
	        List<DiceMapRandomEventConfig> eventList = new List<DiceMapRandomEventConfig>();
	        if (m_TypeDict.TryGetValue(type, out var typeList))
	        {
		        for (int i = 0; i < typeList.Count; i++)
		        {
			        eventList.Add(Get(typeList[i]));
		        }
	        }

	        return eventList;
        }

        public int GetTypeEventCount(int type)
        {
	        if (m_TypeDict.TryGetValue(type, out var typeList))
	        {
		        return typeList.Count;
	        }

	        return 0;
        }

        public DiceMapRandomEventConfig GetEventLevelConfig(DiceMapNodeType type, int level)
        {
	        if (type is DiceMapNodeType.AdvancedLabyrinth or DiceMapNodeType.WeekChallenge or DiceMapNodeType.GuardenSite)
	        {
		        // The id is the enum value times 100 plus level, so value 7 and level 3 give 703.
		        // A level of 100 reaches into the next value's range: 7 and 100 give 800, the same
		        // as 8 and 0.
		        return Get((int)type * 100 + level);
	        }

	        return null;
        }

		public override Type ConfigType => typeof(DiceMapRandomEventConfig);

		public override string ConfigFile => "DiceMap/DiceMapRandomEventConfig";

        public override void EndInit()
        {
	        base.EndInit();
	        Instance = this;
        }
    }
}
