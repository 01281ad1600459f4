/*
 * After loading, scans the awakening rows to record the lowest NeedStar. For each NeedStar value
 * it also records the highest awakening Level that requires it.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.AllServer)]
    public class EquipAwakeConfigCategory : ACategory<EquipAwakeConfig>
    {
        /// <summary>
        /// Maps a NeedStar value to the highest Level among the rows with that requirement. For
        /// example, rows (Level 1, star 3), (Level 2, star 3) and (Level 3, star 5) give 3→2 and
        /// 5→3.
        /// </summary>
        public Dictionary<int, int> m_AwakeLimit;
        public static EquipAwakeConfigCategory Instance;

        /// <summary>
        /// Counts rows, which equals the highest awakening level only if levels run from 1 to n
        /// without gaps.
        /// </summary>
        public int MaxAwake => Count;

        /// <summary>
        /// Stays int.MaxValue if the table has no rows.
        /// </summary>
        public int MinStar = int.MaxValue;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_AwakeLimit = new Dictionary<int, int>();
            dict.Foreach((k, v) =>
            {
                EquipAwakeConfig equipAwakeConfig = v;
                if (equipAwakeConfig.NeedStar < MinStar)
                {
                    MinStar = equipAwakeConfig.NeedStar;
                }
                if (m_AwakeLimit.ContainsKey(equipAwakeConfig.NeedStar))
                {
                    if (equipAwakeConfig.Level > m_AwakeLimit[equipAwakeConfig.NeedStar])
                        m_AwakeLimit[equipAwakeConfig.NeedStar] = equipAwakeConfig.Level;
                }
                else
                    m_AwakeLimit.Add(equipAwakeConfig.NeedStar, equipAwakeConfig.Level);
            });
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(EquipAwakeConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Equip/EquipAwakeConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

}
