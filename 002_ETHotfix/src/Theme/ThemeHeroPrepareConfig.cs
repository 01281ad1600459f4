/*
 * Loads the hero prepare table and groups one theme's rows by stage number. CheckGroups only tests
 * whether a theme has any rows. GetGroups builds a new ThemeHeroPrepareGroup on each call and adds
 * the rows in No order; the group's indexer turns a missing stage into null instead of an
 * exception. Rows read their columns lazily through Initialize, and the category becomes Instance
 * once EndInit has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 新英雄活动每一关（No）预先发给角色的试用英雄：活动（Group 为活动编号）的关卡行，
    /// 英雄（Units）、品质、等级、自动上阵的英雄和格子、圣物等级。
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroPrepareConfigCategory : ACategory<ThemeHeroPrepareConfig>
    {
        public static ThemeHeroPrepareConfigCategory Instance;

        public override Type ConfigType => typeof(ThemeHeroPrepareConfig);

        public override string ConfigFile => "Theme/ThemeHeroPrepareConfig";

        /// <summary>
        /// 活动有没有预备英雄的行。
        /// </summary>
        public bool CheckGroups(Theme theme)
        {
            // Any stops at the first matching row, without building a group.
            return dict.Values.Any(c => c.Group == theme.ID);
        }

        /// <summary>
        /// 活动的行，按关卡序号（No）；没有这一关的序号读出 null。
        /// </summary>
        public ThemeHeroPrepareGroup GetGroups(Theme theme)
        {
            ThemeHeroPrepareGroup group = new ThemeHeroPrepareGroup();
            foreach (ThemeHeroPrepareConfig config in dict.Values.Where(c => c.Group == theme.ID).OrderBy(c => c.No))
            {
                // Dictionary.Add throws if two rows of the same theme share a No.
                group.Add(config.No, config);
            }
            return group;
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// 一个活动的预备英雄行（关卡序号 → 行）。
    /// </summary>
    public class ThemeHeroPrepareGroup : Dictionary<int, ThemeHeroPrepareConfig>
    {
        /// <summary>
        /// This indexer hides the base one with new. A missing stage reads as null only when the
        /// variable is typed ThemeHeroPrepareGroup; through a Dictionary&lt;int,
        /// ThemeHeroPrepareConfig&gt; reference, a missing key still throws KeyNotFoundException.
        /// The hiding indexer has no setter, so rows are added with Add.
        /// </summary>
        public new ThemeHeroPrepareConfig this[int no] => TryGetValue(no, out ThemeHeroPrepareConfig config) ? config : null;
    }

    public class ThemeHeroPrepareConfig : IConfig
    {
        protected int m_Group;
        protected int m_No;
        protected int[] m_Units;
        protected int m_Quality;
        protected int m_Level;
        protected int m_AutoUnit;
        protected int m_AutoUnitSolt;
        protected int m_HolyItemLv;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public int[] Units { get { Initialize(); return m_Units; } protected set { m_Units = value; } }
        public int Quality { get { Initialize(); return m_Quality; } protected set { m_Quality = value; } }
        public int Level { get { Initialize(); return m_Level; } protected set { m_Level = value; } }
        public int AutoUnit { get { Initialize(); return m_AutoUnit; } protected set { m_AutoUnit = value; } }
        public int AutoUnitSolt { get { Initialize(); return m_AutoUnitSolt; } protected set { m_AutoUnitSolt = value; } }
        public int HolyItemLv { get { Initialize(); return m_HolyItemLv; } protected set { m_HolyItemLv = value; } }

        public override bool Initialize()
        {
            // Once the row is initialized, this returns false without reading the columns again.
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_No = QueryInt("No");
            // Units is read as an int array. A missing column falls back to the shared s_IntArray
            // instead of staying null.
            m_Units = DB.QueryIntArray("Units") ?? s_IntArray;
            m_Quality = QueryInt("Quality");
            m_Level = QueryInt("Level");
            m_AutoUnit = QueryInt("AutoUnit");
            m_AutoUnitSolt = QueryInt("AutoUnitSolt");
            m_HolyItemLv = QueryInt("HolyItemLv");
            return base.Initialize();
        }
    }
}
