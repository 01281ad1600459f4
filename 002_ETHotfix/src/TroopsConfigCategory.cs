/*
 * Indexes troop rows by Group and by Group then Wave, after remapping each non-team row's UnitID
 * through NormalizeChannelPartId; GetDatas and GetWaves read these maps.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class TroopsConfigCategory : ACategory<TroopsConfig>
    {
        protected Dictionary<int, List<TroopsConfig>> m_Groups;
        protected Dictionary<int, Dictionary<int, List<TroopsConfig>>> m_Waves;

        protected override void OnInitialized()
		{
			base.OnInitialized();
            m_Groups = new();
            m_Waves = new();
            foreach (var item in dict.Values)
            {
                // Runs before grouping so both maps hold rows with the remapped UnitID.
                item.NormalizeChannelPartId();
                m_Groups.Add(item.Group, item);

                if (!m_Waves.TryGetValue(item.Group, out var waveGroup))
                {
                    waveGroup = new();
                    m_Waves[item.Group] = waveGroup;
                }
                waveGroup.Add(item.Wave, item);
            }
        }

        public List<TroopsConfig> GetDatas(int group)
        {
            return m_Groups.Get(group);
        }

        /// <summary>
        /// Returns the group's wave map, keyed by Wave, or null when the group has no rows.
        /// </summary>
        public Dictionary<int, List<TroopsConfig>> GetWaves(int group)
        {
            if (m_Waves.TryGetValue(group, out var datas))
            {
                return datas;
            }
            return null;
        }
    }
}
