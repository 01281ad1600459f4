/*
 * Holds one row of the Theme/CarnivalDungeonConfig_2 table, with the same thirteen columns as
 * CarnivalDungeonConfig_1 but its own table path: Loops, No, Name, Cond, a long Damage, Group,
 * AddDegree and three bonus pairs. Each getter calls Initialize first. On the first call it loads
 * every column, then calls the base Initialize. Later calls return the stored fields.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
	public class CarnivalDungeonConfig_2 : CarnivalDungeonConfig
	{
        /// <summary>
        /// Seven fields back CarnivalDungeonConfig overrides; the six bonus fields back properties
        /// that exist only in this class.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected string m_Name;
        protected int m_Cond;
        /// <summary>
        /// A long, so Damage values above 2,147,483,647, such as 5,000,000,000, are stored without
        /// overflow.
        /// </summary>
        protected long m_Damage;
        protected int m_Group;
        protected int m_AddDegree;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
    #region Generated from Table:Theme/CarnivalDungeonConfig_2
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override long Damage { get { Initialize(); return m_Damage; } protected set { m_Damage = value; } }
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int AddDegree { get { Initialize(); return m_AddDegree; } protected set { m_AddDegree = value; } }
        /// <summary>
        /// Bonus entries pair by number: BonusId3 goes with BonusNum3.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
    #endregion //Generated from Table:Theme/CarnivalDungeonConfig_2

        public CarnivalDungeonConfig_2()
        {
            // Marks this row type as carrying bonus columns before any data is read.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Returns false without re-reading once the row has been loaded.
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// Neither inlined nor optimized. Damage uses QueryLong and Name uses QueryString; bonus
        /// values are written straight to their fields while the rest go through the protected
        /// setters, and neither path calls Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            Cond = QueryInt("Cond");
            Damage = QueryLong("Damage");
            Group = QueryInt("Group");
            AddDegree = QueryInt("AddDegree");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
