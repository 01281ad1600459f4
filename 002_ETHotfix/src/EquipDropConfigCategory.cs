/*
 * Groups drop rows by Chapter after loading. It then picks a drop quality for a chapter by passing
 * each row's Rate to RandomX. Each per-chapter list keeps the order in which dict enumerates its
 * rows. GetDropQualityConfig builds its rates list in that same order.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.AllServer)]
    public class EquipDropConfigCategory : ACategory<EquipDropConfig>
    {
        private Dictionary<int, List<EquipDropConfig>> m_DropConfigs;
        public static EquipDropConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_DropConfigs = new Dictionary<int, List<EquipDropConfig>>();
            dict.Foreach((key, value) =>
            {
                EquipDropConfig equipDropConfig =  value ;
                if (!m_DropConfigs.ContainsKey(equipDropConfig.Chapter))
                {
                    m_DropConfigs.Add(equipDropConfig.Chapter,new List<EquipDropConfig>());
                }

                m_DropConfigs[equipDropConfig.Chapter].Add(equipDropConfig);
            });
        }

        /// <summary> 获得指定关卡装备奖品随机品质的配置 </summary>
        public Quality GetDropQualityConfig(int chapter)
        {
            // An unknown chapter throws instead of returning a default quality.
            List<EquipDropConfig> equipDropConfigs = null;
            if (m_DropConfigs.ContainsKey(chapter))
            {
                equipDropConfigs = m_DropConfigs[chapter];
            }
            if (equipDropConfigs == null)
            {
                throw new Exception($"不存在关卡{chapter}掉落装备配置表");
            }
            List<int> rates = new List<int>();
            foreach (EquipDropConfig equipDropConfig in equipDropConfigs)
            {
                rates.Add(equipDropConfig.Rate);
            }

            // Select returns an index into rates. Because rates lines up one-to-one with
            // equipDropConfigs, that index picks the matching row directly.
            int r = RandomX.I.Select(rates, -1);
            
            return (Quality) equipDropConfigs[r].Quality;
        }

        /// <summary> 获得指定关卡装备掉落的配置 </summary>
        public List<EquipDropConfig> GetDropConfigs(int chapter)
        {
            // Returns the shared list, or null for an unknown chapter, where GetDropQualityConfig
            // throws.
            List<EquipDropConfig> equipDropConfigs = null;
            if (m_DropConfigs.ContainsKey(chapter))
            {
                equipDropConfigs = m_DropConfigs[chapter];
            }
            return equipDropConfigs;
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(EquipDropConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Equip/EquipDropConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

}
