/*
 * Indexes the loaded ThemeWeekCardConfig rows by their BonusId1 item class id, so callers can
 * check an item id and fetch its card row. The static Instance is set at EndInit.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ThemeWeekCardConfigCategory : ACategory<ThemeWeekCardConfig>
    {
        public static ThemeWeekCardConfigCategory Instance;

        private Dictionary<int, ThemeWeekCardConfig> m_Cards;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Cards = new Dictionary<int, ThemeWeekCardConfig>();
            foreach (var info in dict.Values)
            {
                // Dictionary.Add throws on a duplicate key, so each BonusId1 must be unique across
                // rows.
                m_Cards.Add(info.BonusId1, info);
            }
        }
        public bool ContainsItem(int classId)
        {
            return m_Cards.ContainsKey(classId);
        }

        public ThemeWeekCardConfig GetConfig(int classId)
        {
            return m_Cards.GetValue(classId);
        }

        public override Type ConfigType => typeof(ThemeWeekCardConfig);

        public override string ConfigFile => "Theme/ThemeWeekCardConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
