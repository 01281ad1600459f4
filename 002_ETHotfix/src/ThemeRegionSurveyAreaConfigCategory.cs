/*
 * Groups region-survey area rows by Group, orders each group by Order and hands out only groups
 * that pass validation. OnInitialized rebuilds the sorted arrays and then runs Validate. Validate
 * marks as invalid, and logs, any group that lacks exactly six areas or repeats an Order value. It
 * also checks that every theme with ThemeId 246 has a group keyed by its theme Id, which needs
 * ThemesConfigCategory.Instance to be set already.
 */
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigCategoryType.Theme)]
    public class ThemeRegionSurveyAreaConfigCategory : ACategory<ThemeRegionSurveyAreaConfig>
    {
        private readonly Dictionary<int, ThemeRegionSurveyAreaConfig[]> m_SurveyAreas = new Dictionary<int, ThemeRegionSurveyAreaConfig[]>();
        private readonly HashSet<int> m_InvalidGroups = new HashSet<int>();
        public static ThemeRegionSurveyAreaConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            
            m_SurveyAreas.Clear();
            // Group->List[区域]
            var dict = new Dictionary<int, List<ThemeRegionSurveyAreaConfig>>();
            // [分类]区域
            foreach (var pair in this.dict.Values)
            {
                if (!dict.TryGetValue(pair.Group, out var posConfigs))
                {
                    posConfigs = new List<ThemeRegionSurveyAreaConfig>();
                    dict.Add(pair.Group, posConfigs);
                }

                // The backward scan inserts after the last entry whose Order is not larger, so
                // equal Orders keep load order: orders [1,3,5] plus a new 3 stops at index 2 and
                // gives [1,3,3,5].
                int index = posConfigs.Count;
                for (; index > 0; index--)
                {
                    if (posConfigs[index - 1].Order <= pair.Order) break;
                }
                posConfigs.Insert(index, pair);
            }
            foreach (var pair in dict)
            {
                m_SurveyAreas.Add(pair.Key, pair.Value.ToArray());
            }
            
            Validate();
        }

        public override void Validate()
        {
            base.Validate();
            m_InvalidGroups.Clear();
            foreach (var posConfigs in m_SurveyAreas)
            {
                var configs = posConfigs.Value;
                if (configs.Length != 6)
                {
                    m_InvalidGroups.Add(posConfigs.Key);
                    Log.Error($"区域调查必须配置六个区域，活动：{posConfigs.Key}，实际数量：{configs.Length}");
                }
                
                // The arrays are sorted, so comparing neighbours finds every repeated Order.
                for (int i = 1; i < configs.Length; i++)
                {
                    if (configs[i - 1].Order == configs[i].Order)
                    {
                        m_InvalidGroups.Add(posConfigs.Key);
                        Log.Error($"区域调查顺序重复，活动：{posConfigs.Key}，区域：{configs[i-1].Id},{configs[i].Id}，顺序：{configs[i].Order}");
                    }
                }
            }
            
            // 检查活动
            foreach (var pair in ThemesConfigCategory.Instance.Values)
            {
                if (pair.ThemeId != 246) continue;
                if (!m_SurveyAreas.ContainsKey(pair.Id))
                {
                    Log.Error($"区域调查未配置区域，活动：{pair.Id}");
                }
            }
        }

        /// <summary>
        /// Returns null for both unknown and invalid groups, so a group with five areas gives null
        /// even though its array exists.
        /// </summary>
        public ThemeRegionSurveyAreaConfig[] GetSurveyAreas(int group)
        {
            m_SurveyAreas.TryGetValue(group, out var areas);
            if (m_InvalidGroups.Contains(group))
            {
                return null;
            }
            return areas;
        }

        public override Type ConfigType { get => typeof(ThemeRegionSurveyAreaConfig); }
        public override string ConfigFile { get => "Theme/ThemeRegionSurveyAreaConfig"; }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
