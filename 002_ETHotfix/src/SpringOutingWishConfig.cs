/*
 * Holds one row of a theme table with a group, a sequence number, a description, a lock flag and
 * three item id/count pairs. Reading any property calls Initialize, which fills all ten fields
 * from the row by column key on the first call and then runs base.Initialize. Group, No and Desc
 * override base-class properties, while HasLock and the bonus pairs are declared only here. The
 * constructor sets m_HasBonus before any of this.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class SpringOutingWishConfig : ThemeConfig
    {
        /// <summary>
        /// 组
        /// </summary>
        protected int m_Group;
        /// <summary>
        /// 序号
        /// </summary>
        protected int m_No;
        /// <summary>
        /// 描述
        /// </summary>
        protected string m_Desc;
        /// <summary>
        /// 是否锁定
        /// </summary>
        protected bool m_HasLock;
        /// <summary>
        /// 道具ID1
        /// </summary>
        protected int m_BonusId1;
        /// <summary>
        /// 道具数量1
        /// </summary>
        protected int m_BonusNum1;
        /// <summary>
        /// 道具ID2
        /// </summary>
        protected int m_BonusId2;
        /// <summary>
        /// 道具数量2
        /// </summary>
        protected int m_BonusNum2;
        /// <summary>
        /// 道具ID3
        /// </summary>
        protected int m_BonusId3;
        /// <summary>
        /// 道具数量3
        /// </summary>
        protected int m_BonusNum3;
        #region Properties
        /// <summary>
        /// 组
        /// </summary>
        public override int Group
        {
            get
            {
                // Loads every column on the first read and then returns the stored value; later
                // reads stop at the m_Initialized check.
                Initialize();
                return m_Group;
            }
            protected set { m_Group = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public override int No
        {
            get
            {
                Initialize();
                return m_No;
            }
            protected set { m_No = value; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public override string Desc
        {
            get
            {
                Initialize();
                return m_Desc;
            }
            protected set { m_Desc = value; }
        }
        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool HasLock
        {
            get
            {
                // HasLock is not an override, so it is reachable only through a
                // SpringOutingWishConfig reference. Its value comes from QueryBoolean.
                Initialize();
                return m_HasLock;
            }
            protected set { m_HasLock = value; }
        }
        /// <summary>
        /// 道具ID1
        /// </summary>
        public int BonusId1
        {
            get
            {
                // There are three pairs only, BonusId1..3 with BonusNum1..3, matched by index and
                // returned as read.
                Initialize();
                return m_BonusId1;
            }
            protected set { m_BonusId1 = value; }
        }
        /// <summary>
        /// 道具数量1
        /// </summary>
        public int BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set { m_BonusNum1 = value; }
        }
        /// <summary>
        /// 道具ID2
        /// </summary>
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set { m_BonusId2 = value; }
        }
        /// <summary>
        /// 道具数量2
        /// </summary>
        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set { m_BonusNum2 = value; }
        }
        /// <summary>
        /// 道具ID3
        /// </summary>
        public int BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set { m_BonusId3 = value; }
        }
        /// <summary>
        /// 道具数量3
        /// </summary>
        public int BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set { m_BonusNum3 = value; }
        }
        #endregion Properties

        public SpringOutingWishConfig()
        {
            // Set before the lazy load, so it already holds when base.Initialize runs.
            m_HasBonus = true;
        }

        #region Methods
        public override bool Initialize()
        {
            // Returns false without work once initialized; the getters ignore that result.
            if (m_Initialized)
            {
                return false;
            }
            // The fields are filled before the base step, and the method returns the base result.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Stops the JIT from inlining or optimizing this method; the values read are the same
        /// either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The load writes through setters or fields, never getters, since a getter would call
            // Initialize again before base.Initialize has run.
            Group = QueryInt("Group");
            No = QueryInt("No");
            Desc = QueryString("Desc");
            // HasLock and the bonus values are written straight to their fields. Each key must
            // match the column name.
            m_HasLock = QueryBoolean("HasLock");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
        #endregion Methods
    }
}
