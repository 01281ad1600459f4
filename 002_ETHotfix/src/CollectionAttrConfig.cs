/*
 * Describes one collection attribute row whose values are read lazily from its config data and
 * then scaled by level and star. Every public getter calls Initialize first. Initialize copies
 * each column into its backing field once, through InitializeGeneratedFields, and then defers to
 * BaseAttrConfig.Initialize. GetValue and GetLimit combine those fields linearly, so callers only
 * pass a level and a star.
 */
using System;

namespace ETHotfix
{
    public class CollectionAttrConfig: BaseAttrConfig
    {
        /// <summary>
        /// Level-only value: with Value 10 and Grow 2, level 3 gives 10 + 2 * 3 = 16. The default
        /// level 0 returns Value unchanged.
        /// </summary>
        public override Fix64 GetValue(int level = 0)
        {
            return Value + Grow * level;
        }

        /// <summary>
        /// Adds a star term to the level formula: with Value 10, Grow 2 and StarGrow 5, level 3 and
        /// star 2 give 10 + 6 + 10 = 26.
        /// </summary>
        public Fix64 GetValue(int level, int star)
        {
            return Value + Grow * level + StarGrow * star;
        }

        /// <summary>
        /// This cap grows with star only; Limit 4 and LimitGrow 1 give 4 + 1 * 2 = 6 at star 2.
        /// </summary>
        public int GetLimit(int star)
        {
            return Limit + LimitGrow * star;
        }

        /// <summary>
        /// Each getter triggers lazy loading before it reads its field. The protected setters write
        /// the field directly without calling Initialize, so InitializeGeneratedFields can assign
        /// through them without re-entering itself.
        /// </summary>
        public override string Attr
        {
            get
            {
                Initialize();
                return this.m_Attr;
            }
            protected set
            {
                this.m_Attr = value;
            }
        }

        /// <summary>
        /// When this is ArtifactAttrType.Condition, Cond names the requirement under which
        /// CollectionConfigCategory indexes the collection that owns this attribute.
        /// </summary>
        public ArtifactAttrType Type
        {
            get
            {
                Initialize();
                return this.m_Type;
            }
            protected set
            {
                this.m_Type = value;
            }
        }

        public override Fix64 Value
        {
            get
            {
                Initialize();
                return this.m_Value;
            }
            protected set
            {
                this.m_Value = value;
            }
        }

        public override Fix64 Grow
        {
            get
            {
                Initialize();
                return this.m_Grow;
            }
            protected set
            {
                this.m_Grow = value;
            }
        }

        public Fix64 StarGrow
        {
            get
            {
                Initialize();
                return this.m_StarGrow;
            }
            protected set
            {
                this.m_StarGrow = value;
            }
        }

        public string Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                this.m_Cond = value;
            }
        }

        public int Require
        {
            get
            {
                Initialize();
                return this.m_Require;
            }
            protected set
            {
                this.m_Require = value;
            }
        }

        public int Limit
        {
            get
            {
                Initialize();
                return this.m_Limit;
            }
            protected set
            {
                this.m_Limit = value;
            }
        }

        public int LimitGrow
        {
            get
            {
                Initialize();
                return this.m_LimitGrow;
            }
            protected set
            {
                this.m_LimitGrow = value;
            }
        }

        public override int Item
        {
            get
            {
                Initialize();
                return this.m_Item;
            }
            protected set
            {
                this.m_Item = value;
            }
        }

        public CollectionAttrConfig()
        {
            m_HasBonus = false;
        }
protected string m_Attr;
        protected ArtifactAttrType m_Type;
        protected Fix64 m_Value;
        protected Fix64 m_Grow;
        protected Fix64 m_StarGrow;
        protected string m_Cond;
        protected int m_Require;
        protected int m_Limit;
        protected int m_LimitGrow;
        protected int m_Item;
/// <summary>
/// Returns false without reading anything once m_Initialized is set. Otherwise it fills every
/// generated field before handing over to the base initialization and returning that result.
/// </summary>
public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Attr, Value, Grow and Item are assigned through their overriding property setters;
            // the other columns are written straight to their fields.
            this.Attr = QueryString("Attr");
            this.m_Type = QueryEnum<ArtifactAttrType>("Type");
            this.Value = QueryFix64("Value");
            this.Grow = QueryFix64("Grow");
            this.m_StarGrow = QueryFix64("StarGrow");
            this.m_Cond = QueryString("Cond");
            this.m_Require = QueryInt("Require");
            this.m_Limit = QueryInt("Limit");
            this.m_LimitGrow = QueryInt("LimitGrow");
            this.Item = QueryInt("Item");
        }
    }
}
