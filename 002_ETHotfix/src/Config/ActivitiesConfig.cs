/*
 * Loads the activity table and builds two indexes from its rows: gift type to row id, and score
 * item to the ids of the activities that count it. Row columns are read lazily, because each
 * property getter calls Initialize first. Instance is set in EndInit.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The table of activities, by gift type (GiftType column) as ThemesConfigCategory keeps its own.
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class ActivitiesConfigCategory : ACategory<ActivitiesConfig>
    {
        public static ActivitiesConfigCategory Instance;

        private Dictionary<string, int> m_Gift2ID;

        /// <summary>
        /// Score item → the activities that count it.
        /// </summary>
        private Dictionary<int, List<int>> m_ScoreItems;

        public override Type ConfigType => typeof(ActivitiesConfig);

        public override string ConfigFile => "Activity/ActivitiesConfig";

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Both indexes are built as new dictionaries here, so nothing from an earlier build
            // carries over.
            m_Gift2ID = new Dictionary<string, int>();
            m_ScoreItems = new Dictionary<int, List<int>>();
            foreach (var kv in dict)
            {
                string gift = kv.Value.GiftType;
                // Rows whose GiftType is null or empty are left out, and Dictionary.Add throws if
                // two rows share a gift type.
                if (!string.IsNullOrEmpty(gift))
                    m_Gift2ID.Add(gift, kv.Key);
                // A ScoreItem of 0 or less means the activity counts no item. For example, rows 5
                // and 9 with ScoreItem 3001 give m_ScoreItems[3001] = [5, 9], in dict enumeration
                // order.
                if (kv.Value.ScoreItem > 0)
                {
                    if (!m_ScoreItems.TryGetValue(kv.Value.ScoreItem, out List<int> ids))
                        m_ScoreItems.Add(kv.Value.ScoreItem, ids = new List<int>());
                    ids.Add(kv.Key);
                }
            }
        }

        /// <summary>
        /// 检测包含物品: an activity counts the item as its score (ScoreItem column).
        /// </summary>
        public bool ContainsItem(int classId)
        {
            return m_ScoreItems.ContainsKey(classId);
        }

        /// <summary>
        /// 检测物品数量关联活动: the activities that count the item; null for none.
        /// </summary>
        public List<int> GetIDByItem(int classId)
        {
            // The stored list itself is returned, so a caller that changes it changes the index.
            return m_ScoreItems.GetValueOrDefault(classId);
        }

        public IEnumerable<string> GetGiftTypes()
        {
            return m_Gift2ID.Keys;
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public partial class ActivitiesConfig : IConfig
    {
        protected string m_GiftType;
        protected int m_ScoreItem;

        public string GiftType { get { Initialize(); return m_GiftType; } protected set { m_GiftType = value; } }
        public int ScoreItem { get { Initialize(); return m_ScoreItem; } protected set { m_ScoreItem = value; } }

        public override bool Initialize()
        {
            // A row that has already been read returns false at once, so after the first read the
            // getters only check a flag.
            if (m_Initialized) return false;
            m_GiftType = QueryString("GiftType");
            m_ScoreItem = QueryInt("ScoreItem");
            return base.Initialize();
        }
    }
}
