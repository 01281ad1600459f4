/*
 * After loading, builds a map from Skill to row Id so that rows can be found by skill. It also
 * derives a skill's level cap from that row's quality.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.AllServer)]
    public class EngramForgeItemConfigCategory : ACategory<EngramForgeItemConfig>
    {
        private Dictionary<int, int> m_Skills;
        public static EngramForgeItemConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Skills = new Dictionary<int, int>();
            foreach (EngramForgeItemConfig config in dict.Values)
            {
                // The indexer assignment means a later row with the same Skill replaces the
                // earlier one instead of throwing.
                m_Skills[config.Skill] = config.Id;
            }
        }

        public EngramForgeItemConfig GetBySkill(int skill)
        {
            if (m_Skills.TryGetValue(skill, out int id))
            {
                return Get(id);
            }
            return null;
        }

        /// <summary>
        /// Gold or better quality allows 10 levels and anything else allows 5. An unknown skill
        /// falls back to quality 0.
        /// </summary>
        public int GetMaxSkillLv(int skill)
        {
            EngramForgeItemConfig config = GetBySkill(skill);
            int quality = config == null ? 0 : config.Quality;
            return quality.IsQualityGreaterOrEqual(Quality.Gold) ? 10 : 5;
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(EngramForgeItemConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "EngramForgeItemConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
