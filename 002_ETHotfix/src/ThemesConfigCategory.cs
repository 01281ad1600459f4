/*
 * Loads theme rows and derives several lookups from them in one pass: gift type to theme id,
 * upgradable themes, theme groups, items tied to themes, red-dot consumable items, score items and
 * themes by ThemeId. OnInitialized builds all of them, and EndInit publishes the category through
 * Instance. The getters only read these prebuilt tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigCategoryType.Theme)]
    public class ThemesConfigCategory : ACategory<ThemesConfig>
    {
        private Dictionary<int, ThemeGroupConfig> m_Groups;
        private Dictionary<string, int> m_Gift2ID;
        private HashSet<int> m_ExpiredItems;
        private Dictionary<int, List<int>> m_Item2Themes;
        private HashSet<int> m_UpgradeSet;
        private HashSet<int> m_RedItems;
        private Dictionary<int, List<int>> m_ScoreItems;
        private Dictionary<int, List<ThemesConfig>> m_ThemeDict;

        public static ThemesConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();

            m_Groups = new Dictionary<int, ThemeGroupConfig>();
            m_Gift2ID = new Dictionary<string, int>();
            m_UpgradeSet = new HashSet<int>();
            // 过期活动
            m_ExpiredItems = new HashSet<int>();
            // 物品->活动列表
            m_Item2Themes = new Dictionary<int, List<int>>();
            // 红点消耗品
            m_RedItems = new HashSet<int>();
            // 检测物品->活动
            m_ScoreItems = new Dictionary<int, List<int>>();
            // 活动ID->活动列表
            m_ThemeDict = new Dictionary<int, List<ThemesConfig>>();

            foreach (var kv in dict)
            {
                int id = kv.Key;
                string gift = kv.Value.GiftType;
                if (!string.IsNullOrEmpty(gift))
                {
                    // Dictionary.Add throws when two themes share a gift type, so gift types must
                    // be unique across the file.
                    m_Gift2ID.Add(gift, id);
                }

                string item = kv.Value.ChargeItem;
                if (!string.IsNullOrEmpty(item))
                {
                    // A theme counts as upgradable whenever its ChargeItem is non-empty, and
                    // CanUpgrade reads this set.
                    m_UpgradeSet.Add(id);
                }

                // The first theme seen for a GroupId creates the group and is the only one that
                // contributes its Items; later members are just appended to the group.
                if (!m_Groups.TryGetValue(kv.Value.GroupId, out var group))
                {
                    group = ThemeGroupConfig.Create(kv.Value);
                    m_Groups.Add(kv.Value.GroupId, group);
                    // 收集用完销毁的标识(只第一项)
                    if (kv.Value.Items != null)
                    {
                        foreach (int item1 in kv.Value.Items)
                        {
                            m_ExpiredItems.Add(item1);
                            m_Item2Themes.Add(item1, kv.Key);
                        }
                    }
                }
                else
                {
                    group.Add(kv.Value);
                }

                // 收集活动大厅
                if (kv.Value.ScoreItem > 0)
                {
                    // Themes with a ScoreItem of 0 or below are left out, so ContainsItem and
                    // GetIDByItem see only positive score items.
                    m_ScoreItems.Add(kv.Value.ScoreItem, kv.Key);
                }

                // 红点消耗类型
                switch (kv.Value.ThemeId)
                {
                    // For these ThemeId values, only the first entry of Items is marked as a
                    // red-dot item; a null or empty Items adds nothing.
                    case 13: // 限购活动
                    case 14: // 限购活动
                    case 15: // 限购活动
                    case 111: // 限购活动
                    case 214: // 区域(折扣)
                        if (kv.Value.Items != null && kv.Value.Items.Length > 0)
                        {
                            m_RedItems.Add(kv.Value.Items[0]);
                        }

                        break;
                    default:
                        break;
                }

                // Every theme is also filed under its ThemeId for GetThemeList.
                m_ThemeDict.Add(kv.Value.ThemeId, kv.Value);
            }
        }

        public ThemeGroupConfig GetGroup(int group)
        {
            return m_Groups.GetValue(group);
        }

        /// <summary>
        /// Returns the internal dictionary, so any change a caller makes affects every later
        /// lookup.
        /// </summary>
        public Dictionary<int, ThemeGroupConfig> GetGroups()
        {
            return m_Groups;
        }

        /// <summary>
        /// A result of 0 means no theme uses that gift type.
        /// </summary>
        public int GetIDByGiftType(string gift)
        {
            if (!m_Gift2ID.TryGetValue(gift, out int id)) return 0;
            return id;
        }

        public string GetGiftType(int id)
        {
            // Null both for an unknown id and for a theme without a gift type.
            return Get(id)?.GiftType;
        }

        public bool CanUpgrade(int id)
        {
            return m_UpgradeSet.Contains(id);
        }

        public IEnumerable<string> GetGiftTypes()
        {
            return m_Gift2ID.Keys;
        }

        public bool IsExpireItem(int classId)
        {
            return m_ExpiredItems.Contains(classId);
        }

        public List<int> GetListByItem(int classId)
        {
            return m_Item2Themes.GetValue(classId);
        }

        public bool IsThemeRedItem(int id)
        {
            return m_RedItems.Contains(id);
        }

        public List<ThemesConfig> GetThemeList(int themeId)
        {
            return m_ThemeDict.Get(themeId);
        }

        #region 关联活动与物品数量(值)

        /// <summary>
        /// 检测包含物品
        /// </summary>
        public bool ContainsItem(int classId)
        {
            return m_ScoreItems.ContainsKey(classId);
        }

        /// <summary>
        /// 检测物品数量关联活动
        /// </summary>
        public List<int> GetIDByItem(int classId)
        {
            return m_ScoreItems.GetValue(classId);
        }

        #endregion


        /// <summary>
        /// 配置的具体类型
        /// </summary>
        public override Type ConfigType { get => typeof(ThemesConfig); }

        /// <summary>
        /// 配置文件名
        /// </summary>
        public override string ConfigFile { get => "Theme/ThemesConfig"; }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
