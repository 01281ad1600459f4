/*
 * Holds one row of the Theme/CarnivalDrawRankConfig table: a Group, Min and Max value, plus up to
 * five bonus entries stored as BonusId/BonusNum pairs. Every getter calls Initialize first. On the
 * first call it reads all thirteen integer columns through QueryInt, then calls the base
 * Initialize. Later calls skip the reads while m_Initialized is set, so each column is read from
 * the table once per row object.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
	public class CarnivalDrawRankConfig : RankBonusConfig
	{
        /// <summary>
        /// Group, Max and Min back overrides of RankBonusConfig; the ten bonus fields back
        /// properties that only this class declares.
        /// </summary>
        protected int m_Group;
        protected int m_Max;
        protected int m_Min;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected int m_BonusId5;
        protected int m_BonusNum5;
    #region Generated from Table:Theme/CarnivalDrawRankConfig
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int Max { get { Initialize(); return m_Max; } protected set { m_Max = value; } }
        public override int Min { get { Initialize(); return m_Min; } protected set { m_Min = value; } }
        /// <summary>
        /// Pairs are matched by number: BonusId2 goes with BonusNum2, and both come from the
        /// columns of the same names.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public int BonusId5 { get { Initialize(); return m_BonusId5; } protected set { m_BonusId5 = value; } }
        public int BonusNum5 { get { Initialize(); return m_BonusNum5; } protected set { m_BonusNum5 = value; } }
    #endregion //Generated from Table:Theme/CarnivalDrawRankConfig

        public CarnivalDrawRankConfig()
        {
            // Marks this row type as carrying bonus columns, unlike the prop and chapter rows,
            // which clear the flag.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // A second call returns false and leaves every field as it was first read.
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// Neither inlined nor optimized. Group, Max and Min go through the protected setters,
        /// while the bonus pairs are written straight to their fields. Neither route calls
        /// Initialize, so the reads cannot loop back into this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            Max = QueryInt("Max");
            Min = QueryInt("Min");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_BonusId5 = QueryInt("BonusId5");
            m_BonusNum5 = QueryInt("BonusNum5");
        }
    }
}
