/*
 * Holds one row of a rank-bonus table: a group, a rank range and three item/count bonus pairs,
 * each read lazily from a named column. Every public getter calls Initialize first. Until
 * m_Initialized is true, Initialize pulls all nine columns through the base QueryInt helper and
 * then returns the base Initialize result. The protected setters only store the value, so the
 * loader can write through them without starting another load.
 */
using System;
using ETModel;
using UInt64 = System.UInt64;
using StringBuilder = System.Text.StringBuilder;
namespace ETHotfix
{
    // 这是一个GM录入表
    public class CastleTrainCampChildRankConfigJP : RankBonusConfig
    {

        /// <summary>
        /// Backing field for Group. It stays at the int default of 0 until Initialize has copied
        /// the "Group" column in.
        /// </summary>
        protected global::System.Int32 m_Group; // [headerdesc=分组]
        /// <summary>
        /// 分组
        /// </summary>
        public override global::System.Int32 Group
        {
            // Overrides the base Group, so code holding a RankBonusConfig reference still gets
            // this row's lazily loaded value.
            get
            {
                // Triggers the load on the first read. Once the flag is set, Initialize returns
                // early and the getter costs one flag check.
                Initialize();
                return m_Group;
            }
            // Does not call Initialize, which lets InitializeGeneratedFields assign through it
            // without recursing into the loader.
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        /// Upper end of the rank range, filled from the "Max" column. No ordering against Min is
        /// checked here.
        /// </summary>
        protected global::System.Int32 m_Max; // [headerdesc=排行最大值]
        /// <summary>
        /// 排行最大值
        /// </summary>
        public override global::System.Int32 Max
        {
            get
            {
                // Same lazy-load step as Group, so reading Max alone is enough to populate every
                // field of the row.
                Initialize();
                return m_Max;
            }
            protected set
            {
                m_Max = value;
            }
        }

        /// <summary>
        /// Lower end of the rank range, filled from the "Min" column.
        /// </summary>
        protected global::System.Int32 m_Min; // [headerdesc=排行最小值]
        /// <summary>
        /// 排行最小值
        /// </summary>
        public override global::System.Int32 Min
        {
            get
            {
                Initialize();
                return m_Min;
            }
            protected set
            {
                m_Min = value;
            }
        }

        /// <summary>
        /// First of three bonus id/count pairs. These pairs are declared here rather than as
        /// overrides.
        /// </summary>
        protected global::System.Int32 m_BonusId1; // [headerdesc=奖励道具id1]
        /// <summary>
        /// 奖励道具id1 
        /// </summary>
        public global::System.Int32 BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        /// Count paired with BonusId1. Zero or negative column values are stored unchanged.
        /// </summary>
        protected global::System.Int32 m_BonusNum1; // [headerdesc=奖励道具1数量]
        /// <summary>
        /// 奖励道具1数量 
        /// </summary>
        public global::System.Int32 BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        protected global::System.Int32 m_BonusId2; // [headerdesc=奖励道具id2]
        /// <summary>
        /// 奖励道具id2 
        /// </summary>
        public global::System.Int32 BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        protected global::System.Int32 m_BonusNum2; // [headerdesc=奖励道具2数量]
        /// <summary>
        /// 奖励道具2数量 
        /// </summary>
        public global::System.Int32 BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        protected global::System.Int32 m_BonusId3; // [headerdesc=奖励道具id3]
        /// <summary>
        /// 奖励道具id3 
        /// </summary>
        public global::System.Int32 BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        protected global::System.Int32 m_BonusNum3; // [headerdesc=奖励道具3数量]
        /// <summary>
        /// 奖励道具3数量 
        /// </summary>
        public global::System.Int32 BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Marks every row of this table as carrying a bonus. m_HasBonus is inherited, and this
        /// constructor is the only place the class sets it.
        /// </summary>
        public CastleTrainCampChildRankConfigJP()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false without work once m_Initialized is true. Otherwise it fills every field
        /// and returns the base result. For example, the first read of Min runs the full
        /// nine-column load. A later read, made after the flag is true, skips straight to returning
        /// m_Min.
        /// </summary>
        public override bool Initialize()
        {
            // This override never sets m_Initialized itself. It only reads the flag.
            if (m_Initialized) { return false; }
            // Auto-generated
            InitializeGeneratedFields();            
            // Fields are filled before the base Initialize runs, so the base already sees final
            // values.
            return base.Initialize();
        }
        /// <summary>
        /// NoInlining and NoOptimization stop the JIT from inlining this loader into Initialize or
        /// optimizing its body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Group, Max and Min go through their setters, and the bonus pairs are written
            // straight to the fields. Both paths reach the same backing field. Each string is the
            // column key passed to QueryInt, so it must match the table header exactly.
            Group = QueryInt("Group"); 
            Max = QueryInt("Max"); 
            Min = QueryInt("Min"); 
            m_BonusId1 = QueryInt("BonusId1"); 
            m_BonusNum1 = QueryInt("BonusNum1"); 
            m_BonusId2 = QueryInt("BonusId2"); 
            m_BonusNum2 = QueryInt("BonusNum2"); 
            m_BonusId3 = QueryInt("BonusId3"); 
            m_BonusNum3 = QueryInt("BonusNum3"); 

        }


    }
}
