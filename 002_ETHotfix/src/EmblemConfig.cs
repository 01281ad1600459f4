/*
 * Holds one emblem gem row: name, quality, EmblemType, skill level and count, coin values, luck,
 * and up to three attribute key/value pairs with Fix64 values. Getters load all columns lazily
 * through Initialize on first read, as in the other config rows. The cost helpers go to
 * EmblemCostConfigCategory with this row's Id as the cost group, so upgrade costs live in the cost
 * table and this row only supplies the key. Alongside it, EmblemResetType declares three int
 * constants 0, 1 and 2.
 */
using ETModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 紋章寶石config
    /// </summary>
    public class EmblemConfig : IConfig
    {
        public const int DefaultCommon = 1450;
        public const int DefaultHoly = 1460;

        /// <summary>
        /// 道具名
        /// </summary>
        protected string m_Name;

        /// <summary>
        /// 品质
        /// </summary>
        protected int m_Quality;

        /// <summary>
        /// 类型
        /// </summary>
        protected EmblemType m_EmblemType;

        /// <summary>
        /// 技能等级
        /// </summary>
        protected int m_SkillLv;

        /// <summary>
        /// 分解金币
        /// </summary>
        protected int m_DecomposeCoin;

        /// <summary>
        /// 技能数量
        /// </summary>
        protected int m_SkillCount;

        /// <summary>
        /// 幸运值
        /// </summary>
        protected int m_Lucky;

        /// <summary>
        /// 金币
        /// </summary>
        protected int m_Coin;

        /// <summary>
        /// 属性key1
        /// </summary>
        protected string m_Attr1;

        /// <summary>
        /// 属性value1
        /// </summary>
        protected Fix64 m_AttrValue1;

        /// <summary>
        /// 属性key2
        /// </summary>
        protected string m_Attr2;

        /// <summary>
        /// 属性value2
        /// </summary>
        protected Fix64 m_AttrValue2;

        /// <summary>
        /// 属性key3
        /// </summary>
        protected string m_Attr3;

        /// <summary>
        /// 属性value3
        /// </summary>
        protected Fix64 m_AttrValue3;

        /// <summary>
        /// Same as GetCost(1): the items of the row whose Mat is 1 in this emblem's cost group.
        /// </summary>
        public List<(int, int)> GetCost()
        {
            return GetCost(1);
        }

        /// <summary>
        /// Returns the Mat 1 cost row of this emblem's group, or null when there is none.
        /// </summary>
        public EmblemCostConfig GetCostConfig()
        {
            return GetCostConfig(1);
        }

        /// <summary>
        /// Looks up the cost row for group Id whose Mat equals amount and returns its CostItems, a
        /// list of (item id, count) tuples; for example, amount 3 reads the Mat 3 row of group Id.
        /// The row is dereferenced without a null check, so a row must exist for that amount.
        /// </summary>
        public List<(int, int)> GetCost(int amount)
        {
            var cfg = GetCostConfig(amount);
            return cfg.CostItems;
        }

        public EmblemCostConfig GetCostConfig(int amount)
        {
            // Goes through EmblemCostConfigCategory.Instance, which is set only in that category's
            // EndInit; the lookup returns null when the group or the Mat value is absent.
            return EmblemCostConfigCategory.Instance.GetCostConfig(Id, amount);
        }

        /// <summary>
        /// Largest Mat in this emblem's cost group, or 0 when the group has no cost rows. Gaps are
        /// not detected: Mat rows 1, 2 and 4 give 4 even though GetCostConfig(3) returns null.
        /// </summary>
        public int GetMaxMatCount()
        {
            var group = EmblemCostConfigCategory.Instance.GetGroupConfig(Id);
            if (group == null)
            {
                return 0;
            }

            return group.MaxCount;
        }

        /// <summary>
        /// 道具名
        /// </summary>
        public string Name
        {
            get
            {
                // As in every getter, Initialize runs first so the row is loaded on the first read
                // of any property.
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// 品质
        /// </summary>
        public int Quality
        {
            get
            {
                Initialize();
                return m_Quality;
            }
            protected set
            {
                m_Quality = value;
            }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public EmblemType EmblemType
        {
            get
            {
                // EmblemType is read with QueryEnum<EmblemType> instead of QueryInt, making it the
                // one enum-typed field.
                Initialize();
                return m_EmblemType;
            }
            protected set
            {
                m_EmblemType = value;
            }
        }

        /// <summary>
        /// 技能等级
        /// </summary>
        public int SkillLv
        {
            get
            {
                Initialize();
                return m_SkillLv;
            }
            protected set
            {
                m_SkillLv = value;
            }
        }

        /// <summary>
        /// 分解金币
        /// </summary>
        public int DecomposeCoin
        {
            get
            {
                Initialize();
                return m_DecomposeCoin;
            }
            protected set
            {
                m_DecomposeCoin = value;
            }
        }

        /// <summary>
        /// 技能数量
        /// </summary>
        public int SkillCount
        {
            get
            {
                Initialize();
                return m_SkillCount;
            }
            protected set
            {
                m_SkillCount = value;
            }
        }

        /// <summary>
        /// 幸运值
        /// </summary>
        public int Lucky
        {
            get
            {
                Initialize();
                return m_Lucky;
            }
            protected set
            {
                m_Lucky = value;
            }
        }

        /// <summary>
        /// 金币
        /// </summary>
        public int Coin
        {
            get
            {
                Initialize();
                return m_Coin;
            }
            protected set
            {
                m_Coin = value;
            }
        }

        /// <summary>
        /// 属性key1
        /// </summary>
        public string Attr1
        {
            // Attr1 to Attr3 are string keys, each paired with the Fix64 value of the same number;
            // the three pairs are independent columns and this class does not combine them.
            get
            {
                Initialize();
                return m_Attr1;
            }
            protected set
            {
                m_Attr1 = value;
            }
        }

        /// <summary>
        /// 属性value1
        /// </summary>
        public Fix64 AttrValue1
        {
            get
            {
                Initialize();
                return m_AttrValue1;
            }
            protected set
            {
                m_AttrValue1 = value;
            }
        }

        /// <summary>
        /// 属性key2
        /// </summary>
        public string Attr2
        {
            get
            {
                Initialize();
                return m_Attr2;
            }
            protected set
            {
                m_Attr2 = value;
            }
        }

        /// <summary>
        /// 属性value2
        /// </summary>
        public Fix64 AttrValue2
        {
            get
            {
                Initialize();
                return m_AttrValue2;
            }
            protected set
            {
                m_AttrValue2 = value;
            }
        }

        /// <summary>
        /// 属性key3
        /// </summary>
        public string Attr3
        {
            get
            {
                Initialize();
                return m_Attr3;
            }
            protected set
            {
                m_Attr3 = value;
            }
        }

        /// <summary>
        /// 属性value3
        /// </summary>
        public Fix64 AttrValue3
        {
            get
            {
                Initialize();
                return m_AttrValue3;
            }
            protected set
            {
                m_AttrValue3 = value;
            }
        }



        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        public EmblemConfig()
        {
            m_HasBonus = false;
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        public override bool Initialize()
        {
            // Returns false at once when already loaded, so the per-getter Initialize calls do not
            // re-read columns.
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
        {
            // Strings use QueryString, the enum QueryEnum, the attribute values QueryFix64 and the
            // rest QueryInt; each key string equals the property name, and the MethodImpl flags
            // stop the JIT from inlining or optimizing this method.
            m_Name = QueryString("Name");
            m_Quality = QueryInt("Quality");
            m_EmblemType = QueryEnum<EmblemType>("EmblemType");
            m_SkillLv = QueryInt("SkillLv");
            m_DecomposeCoin = QueryInt("DecomposeCoin");
            m_SkillCount = QueryInt("SkillCount");
            m_Lucky = QueryInt("Lucky");
            m_Coin = QueryInt("Coin");
            m_Attr1 = QueryString("Attr1");
            m_AttrValue1 = QueryFix64("AttrValue1");
            m_Attr2 = QueryString("Attr2");
            m_AttrValue2 = QueryFix64("AttrValue2");
            m_Attr3 = QueryString("Attr3");
            m_AttrValue3 = QueryFix64("AttrValue3");
        }
    }

    /// <summary>
    /// Plain int constants rather than an enum, so they compare directly with int values; Common is
    /// 0, Rare 1 and Epic 2.
    /// </summary>
    public class EmblemResetType
    {
        /// <summary>
        /// 普通
        /// </summary>
        public const int Common = 0;

        /// <summary>
        /// 稀有
        /// </summary>
        public const int Rare = 1;

        /// <summary>
        /// 史诗
        /// </summary>
        public const int Epic = 2;
    }
}
