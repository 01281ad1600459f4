/*
 * Builds per-hero lookups of awaken effect rows, keyed by UnitId, in one pass in OnInitialized: a
 * list of all of a hero's rows, one row each for the main skill, child skills 2 to 4, the job
 * skill and the special buff, and a list of plain buff rows. Both kinds of list are then ordered
 * by SubId. The query methods compare a row's SubId with the hero's awaken level, and for skills
 * its LevelLimit with the hero's level, to decide which effects apply; EndInit publishes the
 * category through Instance.
 */
using System.Collections.Generic;
using System;
using ETModel;

namespace ETHotfix
{
    //觉醒英雄配置
    [Config]
    public class UnitAwakenHeroConfigCategory : ACategory<UnitAwakenHeroConfig>
    {
        //Key为UnitId 每个英雄可以有多个觉醒
        private Dictionary<int, List<UnitAwakenHeroConfig>> m_Dictionary;
        //Key为UnitId
        private Dictionary<int, UnitAwakenHeroConfig> m_MainSkill;
        /// <summary>
        /// Child rows whose ChildSkillIndex is 2; m_ChildSkill3 and m_ChildSkill4 hold indexes 3
        /// and 4, so a row's index always equals its map's.
        /// </summary>
        private Dictionary<int, UnitAwakenHeroConfig> m_ChildSkill2;
        private Dictionary<int, UnitAwakenHeroConfig> m_ChildSkill3;
        private Dictionary<int, UnitAwakenHeroConfig> m_ChildSkill4;
        /// <summary>
        /// At most one Job row per unit, as Dictionary.Add below throws on a second.
        /// </summary>
        private Dictionary<int, UnitAwakenHeroConfig> m_JobSkill;
        /// <summary>
        /// Buff rows per unit; every unit with any row gets a list, possibly empty.
        /// </summary>
        private Dictionary<int, List<UnitAwakenHeroConfig>> m_CdBuffs;
        /// <summary>
        /// At most one SpecialBuff row per unit.
        /// </summary>
        private Dictionary<int, UnitAwakenHeroConfig> m_SpecialBuff;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Dictionary = new Dictionary<int, List<UnitAwakenHeroConfig>>();
            m_MainSkill = new Dictionary<int, UnitAwakenHeroConfig>();
            m_ChildSkill2 = new Dictionary<int, UnitAwakenHeroConfig>();
            m_ChildSkill3 = new Dictionary<int, UnitAwakenHeroConfig>();
            m_ChildSkill4 = new Dictionary<int, UnitAwakenHeroConfig>();
            m_JobSkill = new Dictionary<int, UnitAwakenHeroConfig>();
            m_CdBuffs = new Dictionary<int, List<UnitAwakenHeroConfig>>();
            m_SpecialBuff = new Dictionary<int, UnitAwakenHeroConfig>();
            dict.Foreach((key, value) =>
            {
                if (!m_Dictionary.ContainsKey(value.UnitId))
                {
                    m_Dictionary.Add(value.UnitId, new List<UnitAwakenHeroConfig>());
                }
                m_Dictionary[value.UnitId].Add(value);
                if (value.SkillType == (int)UnitAwakenHeroSkillType.Main)
                {
                    // Dictionary.Add throws if a unit has two Main rows; the child, job and
                    // special-buff maps below keep the same one-row rule.
                    m_MainSkill.Add(value.UnitId, value);
                }
                if (value.SkillType == (int)UnitAwakenHeroSkillType.Child)
                {
                    // A ChildSkillIndex other than 2, 3 or 4 matches no case, so the row stays
                    // only in m_Dictionary.
                    switch (value.ChildSkillIndex)
                    {
                        case 2:
                            m_ChildSkill2.Add(value.UnitId, value);
                            break;
                        case 3:
                            m_ChildSkill3.Add(value.UnitId, value);
                            break;
                        case 4:
                            m_ChildSkill4.Add(value.UnitId, value);
                            break;
                    }
                }
                if (value.SkillType == (int)UnitAwakenHeroSkillType.Job)
                {
                    m_JobSkill.Add(value.UnitId, value);

                }
                if (value.SkillType == (int)UnitAwakenHeroSkillType.SpecialBuff)
                {
                    m_SpecialBuff.Add(value.UnitId, value);
                }
                // Created for every unit, not just those with Buff rows, so ContainsKey in
                // GetAwakenBuffs holds for any unit that has rows.
                if(!m_CdBuffs.ContainsKey(value.UnitId))
                {
                    m_CdBuffs.Add(value.UnitId, new List<UnitAwakenHeroConfig>());
                }
                if (value.SkillType == (int)UnitAwakenHeroSkillType.Buff)
                {
                    // Single-item Add on the list-valued map, putting the row into the unit's list
                    // made just above.
                    m_CdBuffs.Add(value.UnitId, value);
                }
            });
            // Orders each unit's rows by a sort key holding SubId, which sets the order that
            // GetCongfig and GetNextCongfig scan in.
            foreach (var item in m_Dictionary.Values)
            {
                item.SortQ((v) => {
                    ulong value = 0;
                    value.SetSortValueBits(0, 10, v.SubId, false);
                    return value;
                }, true);
            }
            foreach (var item in m_CdBuffs.Values)
            {
                item.SortQ((v) => {
                    ulong value = 0;
                    value.SetSortValueBits(0, 10, v.SubId, false);
                    return value;
                }, true);
            }
        }

        /// <summary>
        /// True for any unit with at least one row of any skill type.
        /// </summary>
        public bool HaveAwakenData(int unitid)
        {
            if(m_Dictionary.ContainsKey(unitid))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored sorted list itself, or null for a unit without rows.
        /// </summary>
        public List<UnitAwakenHeroConfig> GetCongfigs(int unitid)
        {
            if(m_Dictionary.ContainsKey(unitid))
            {
                return m_Dictionary[unitid];
            }
            return null;
        }

        public UnitAwakenHeroConfig GetCongfig(int unitid,int awaken)
        {
            if (m_Dictionary.ContainsKey(unitid))
            {
                var temps = m_Dictionary[unitid];
                // Linear scan for the first row whose SubId equals the awaken level.
                foreach (var item in temps)
                {
                    if(item.SubId == awaken)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public UnitAwakenHeroConfig GetJobConfig(int unitid, int awaken)
        {
            if (m_JobSkill.ContainsKey(unitid))
            {
                var config = m_JobSkill[unitid];
                // A job row with SubId 3 gives null at awaken 2 and the row at awaken 3 or more;
                // unlike the skill checks, hero level is not compared.
                if (config.SubId <= awaken)
                {
                    return config;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        public UnitAwakenHeroConfig GetNextCongfig(int unitid, int awaken)
        {
            if (m_Dictionary.ContainsKey(unitid))
            {
                var temps = m_Dictionary[unitid];
                foreach (var item in temps)
                {
                    // Awaken 2 finds the row with SubId 3; the result is null at the last level or
                    // for an unknown unit.
                    if (item.SubId == awaken + 1)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public bool AwakenMainSkill(int unitid,int awaken,int level)
        {
            if (m_MainSkill.ContainsKey(unitid))
            {
                var temps = m_MainSkill[unitid];
                // A main row with SubId 2 and LevelLimit 40 gives true for awaken 3 at level 40,
                // and false at level 39 or at awaken 1.
                if (temps.SubId <= awaken && level >= temps.LevelLimit)
                {
                    return true;
                }
            }
            return false;
        }

        public bool AwakenChildSkill(int unitid, int awaken,int index,int level)
        {
            // Each child map holds only rows of its own index, so for index 3 only the
            // m_ChildSkill3 check can pass; index 1 or 5 always gives false.
            if (m_ChildSkill2.ContainsKey(unitid))
            {
                var temps = m_ChildSkill2[unitid];
                if (temps.SubId <= awaken && index == temps.ChildSkillIndex && level >= temps.LevelLimit)
                {
                    return true;
                }
            }
            if (m_ChildSkill3.ContainsKey(unitid))
            {
                var temps = m_ChildSkill3[unitid];
                if (temps.SubId <= awaken && index == temps.ChildSkillIndex && level >= temps.LevelLimit)
                {
                    return true;
                }
            }
            if (m_ChildSkill4.ContainsKey(unitid))
            {
                var temps = m_ChildSkill4[unitid];
                if (temps.SubId <= awaken && index == temps.ChildSkillIndex && level >= temps.LevelLimit)
                {
                    return true;
                }
            }
            return false;
        }


        public bool HaveAwakenSkill(int unitid, int index)
        {
            // Index 1 is the main skill and 2 to 4 the child skills; only presence is checked, not
            // awaken level or hero level.
            switch (index)
            {
                case 1:
                    return m_MainSkill.ContainsKey(unitid);
                case 2:
                    return m_ChildSkill2.ContainsKey(unitid);
                case 3:
                    return m_ChildSkill3.ContainsKey(unitid);
                case 4:
                    return m_ChildSkill4.ContainsKey(unitid);
                default:
                    return false;
            }
        }

        public UnitAwakenHeroConfig GetAwakenSkill(int unitid, int index)
        {
            // Same index mapping as HaveAwakenSkill; any other index, or a unit without that
            // skill, gives null.
            switch (index)
            {
                case 1:
                    if (m_MainSkill.TryGetValue(unitid, out var config1))
                    {
                        return config1;
                    }
                    break;
                case 2:
                    if (m_ChildSkill2.TryGetValue(unitid, out var config2))
                    {
                        return config2;
                    }
                    break;
                case 3:
                    if (m_ChildSkill3.TryGetValue(unitid, out var config3))
                    {
                        return config3;
                    }
                    break;
                case 4:
                    if (m_ChildSkill4.TryGetValue(unitid, out var config4))
                    {
                        return config4;
                    }
                    break;
            }
            return null;
        }

        public List<UnitAwakenHeroConfig> GetAwakenBuffs(int unitid, int awaken)
        {
            // Always a new list, never null: the special buff first when reached, then at most one
            // Buff row.
            List<UnitAwakenHeroConfig> configs = new List<UnitAwakenHeroConfig>();
            if(m_SpecialBuff.ContainsKey(unitid))
            {
                var specialConfig = m_SpecialBuff[unitid];
                if(specialConfig.SubId <= awaken)
                {
                    configs.Add(specialConfig);
                }
            }

            if(m_CdBuffs.ContainsKey(unitid))
            {
                var temps = m_CdBuffs[unitid];
                UnitAwakenHeroConfig config = null;
                // Keeps the reached row with the highest SubId: rows with SubId 1, 3 and 5 at
                // awaken 4 yield the SubId 3 row.
                foreach (var item in temps)
                {
                    if(item.SubId <= awaken)
                    {
                        if (config == null)
                        {
                            config = item;
                        }
                        else if (item.SubId > config.SubId)
                        {
                            config = item;
                        }
                    }
                }
                if(config != null)
                {
                    configs.Add(config);
                }
            }
            return configs;
        }

        public static UnitAwakenHeroConfigCategory Instance;

		public override Type ConfigType => typeof(UnitAwakenHeroConfig);

		public override string ConfigFile => "Unit/UnitAwakenHeroConfig";

		public override void EndInit()
		{
            base.EndInit();
            Instance = this;
        }
	}
}
