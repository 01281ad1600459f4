/*
 * Holds one row of a config table: a group, an item id, a count, a weight, a probability and two
 * flags, each read from the row by column key. Every public getter calls Initialize first. On the
 * first call, Initialize copies all seven values in one pass through InitializeGeneratedFields and
 * then defers to the base class, so callers that go through the properties never see an unread
 * field. The constructor sets m_HasBonus to false before any of this runs.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class SpringOutingSurprisePropConfig : ThemeDrawPropConfig
    {
        /// <summary>
        /// 组
        /// </summary>
        protected int m_Group;
        /// <summary>
        /// 道具ID
        /// </summary>
        protected int m_ItemId;
        /// <summary>
        /// 数量
        /// </summary>
        protected int m_Num;
        /// <summary>
        /// 权重
        /// </summary>
        protected int m_Weight;
        /// <summary>
        /// 概率
        /// </summary>
        protected float m_Prop;
        /// <summary>
        /// 是否显示
        /// </summary>
        protected bool m_IsShow;
        /// <summary>
        /// 是否广播
        /// </summary>
        protected bool m_IsBroadcast;
        #region Properties
        /// <summary>
        /// 组
        /// </summary>
        public override int Group
        {
            get
            {
                // The first read of any property fills all seven fields at once, not just this
                // one. Once m_Initialized is true, later reads cost only that flag check. The
                // getter ignores the value Initialize returns.
                Initialize();
                return m_Group;
            }
            protected set { m_Group = value; }
        }
        /// <summary>
        /// 道具ID
        /// </summary>
        public override int ItemId
        {
            get
            {
                Initialize();
                return m_ItemId;
            }
            protected set { m_ItemId = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public override int Num
        {
            get
            {
                Initialize();
                return m_Num;
            }
            protected set { m_Num = value; }
        }
        /// <summary>
        /// 权重
        /// </summary>
        public override int Weight
        {
            get
            {
                Initialize();
                return m_Weight;
            }
            protected set { m_Weight = value; }
        }
        /// <summary>
        /// 概率
        /// </summary>
        public override float Prop
        {
            get
            {
                Initialize();
                return m_Prop;
            }
            protected set { m_Prop = value; }
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        public override bool IsShow
        {
            get
            {
                Initialize();
                return m_IsShow;
            }
            protected set { m_IsShow = value; }
        }
        /// <summary>
        /// 是否广播
        /// </summary>
        public override bool IsBroadcast
        {
            get
            {
                Initialize();
                return m_IsBroadcast;
            }
            protected set { m_IsBroadcast = value; }
        }
        #endregion Properties

        public SpringOutingSurprisePropConfig()
        {
            // Set in the constructor, so the inherited flag already holds when base.Initialize
            // runs on the first property read.
            m_HasBonus = false;
        }

        #region Methods
        public override bool Initialize()
        {
            // Returns false and does no work when already initialized. Otherwise the result is
            // whatever base.Initialize returns, after this class's fields are filled.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Writes go through the protected setters, not the getters; reading a getter here
            // would re-enter Initialize before base.Initialize has run. Each key matches its
            // property name, so renaming a column means changing the string too.
            Group = QueryInt("Group");
            ItemId = QueryInt("ItemId");
            Num = QueryInt("Num");
            Weight = QueryInt("Weight");
            Prop = QueryFloat("Prop");
            IsShow = QueryBoolean("IsShow");
            IsBroadcast = QueryBoolean("IsBroadcast");
        }
        #endregion Methods
    }
}
