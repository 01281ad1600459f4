/*
 * Holds one row of the Theme/CarnivalDrawPropConfig table as typed values. Every public getter
 * first calls Initialize. On its first run, Initialize reads each column into the protected fields
 * through the inherited Query helpers, then calls the base Initialize. Later getter calls find
 * m_Initialized set and return the stored field.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
	public class CarnivalDrawPropConfig : ThemeDrawPropConfig
	{
        /// <summary>
        /// These fields back the overridden properties and keep their default zero or false until
        /// the first getter call loads the row.
        /// </summary>
        protected int m_Group;
        protected int m_ItemId;
        protected int m_Num;
        protected int m_Weight;
        protected float m_Prop;
        protected bool m_IsShow;
        protected bool m_IsBroadcast;
    #region Generated from Table:Theme/CarnivalDrawPropConfig
        /// <summary>
        /// Getters load the row lazily. The setters are protected and do not call Initialize, so
        /// InitializeGeneratedFields can assign through them without re-entering itself.
        /// </summary>
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int ItemId { get { Initialize(); return m_ItemId; } protected set { m_ItemId = value; } }
        public override int Num { get { Initialize(); return m_Num; } protected set { m_Num = value; } }
        public override int Weight { get { Initialize(); return m_Weight; } protected set { m_Weight = value; } }
        public override float Prop { get { Initialize(); return m_Prop; } protected set { m_Prop = value; } }
        public override bool IsShow { get { Initialize(); return m_IsShow; } protected set { m_IsShow = value; } }
        public override bool IsBroadcast { get { Initialize(); return m_IsBroadcast; } protected set { m_IsBroadcast = value; } }
    #endregion //Generated from Table:Theme/CarnivalDrawPropConfig

        public CarnivalDrawPropConfig()
        {
            // This table has no bonus columns, so the inherited bonus flag is cleared before any
            // column is read.
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Once m_Initialized is set this returns false and reads nothing; otherwise it returns
            // whatever the base call returns.
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// The attribute keeps this method separate, neither inlined nor optimized. Column names
        /// must match the table headers; Prop is read as a float, and IsShow and IsBroadcast as
        /// booleans.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            ItemId = QueryInt("ItemId");
            Num = QueryInt("Num");
            Weight = QueryInt("Weight");
            Prop = QueryFloat("Prop");
            IsShow = QueryBoolean("IsShow");
            IsBroadcast = QueryBoolean("IsBroadcast");
        }
    }
}
