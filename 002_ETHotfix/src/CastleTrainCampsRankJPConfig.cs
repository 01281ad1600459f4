/*
 * Binds a rank-bonus category to a row type that carries a group, a rank range and three bonus
 * item pairs. The category reports the row class and its resource name, and after base.EndInit it
 * stores itself in the static Instance. Each row loads lazily: every getter calls Initialize,
 * which reads all nine columns through QueryInt until m_Initialized is true and then returns the
 * base Initialize result. The protected setters only assign, so the loader can use them freely.
 */
using System;
using ETModel;
using UInt64 = System.UInt64;
using StringBuilder = System.Text.StringBuilder;
namespace ETHotfix
{
    // 这是一个GM录入表
    [ConfigAttribute(-1073741568)]
    public class CastleTrainCampRankConfigJPCategory : RankBonusConfigCategory
    {
        /// <summary>
        /// Null until EndInit has run for this category. It is set only after the base end-of-load
        /// step.
        /// </summary>
        public static CastleTrainCampRankConfigJPCategory Instance;

        /// <summary>
        /// Names CastleTrainCampRankConfigJP as the row type for this category.
        /// </summary>
        public override Type ConfigType
        {
            get
            {
                return typeof(CastleTrainCampRankConfigJP);
            }
        }
        /// <summary>
        /// Resource name without a folder prefix. It must match the table's file name.
        /// </summary>
        public override string ConfigFile
        {
	        get
	        {
		        return "CastleTrainCampRankConfigJP";
	        }
        }
        
        /// <summary>
        /// base.EndInit runs before Instance is assigned, so Instance never points at a category
        /// whose base end step has not finished.
        /// </summary>
        public override void EndInit()
        {
        	base.EndInit();
            Instance = this;
        }
    }
    // 这是一个GM录入表
    public class CastleTrainCampRankConfigJP : RankBonusConfig

    {

        /// <summary>
        /// Backing field for Group, read from the "Group" column.
        /// </summary>
        protected global::System.Int32 m_Group; // [headerdesc=分组]
        /// <summary>
        /// 分组
        /// </summary>
        public override global::System.Int32 Group
        {
            // Overrides the base Group so callers using the RankBonusConfig type see this row's
            // value.
            get
            {
                // First access loads every field of the row, not only Group.
                Initialize();
                return m_Group;
            }
            // Plain store with no load, so the loader can call it without re-entering Initialize.
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        /// Upper end of the rank range. No ordering against Min is enforced here.
        /// </summary>
        protected global::System.Int32 m_Max; // [headerdesc=排行最大值]
        /// <summary>
        /// 排行最大值
        /// </summary>
        public override global::System.Int32 Max
        {
            get
            {
                Initialize();
                return m_Max;
            }
            protected set
            {
                m_Max = value;
            }
        }

        /// <summary>
        /// Lower end of the rank range, read from the "Min" column.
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
        /// First of three bonus id/count pairs. They are declared here, not overridden.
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
        /// Quantity for BonusId1. Values are kept exactly as QueryInt returns them.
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
        /// Every row of this table is flagged as carrying a bonus through the inherited m_HasBonus.
        /// </summary>
        public CastleTrainCampRankConfigJP()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Guarded lazy loader. If m_Initialized is true it returns false and changes nothing.
        /// Otherwise it fills the nine fields and returns the base result. Reading BonusNum3 first
        /// triggers the same full load as reading Group first.
        /// </summary>
        public override bool Initialize()
        {
            // This override only reads the flag and never sets it.
            if (m_Initialized) { return false; }
            // Auto-generated
            InitializeGeneratedFields();            
            // Loading before the base call means the base sees filled fields.
            return base.Initialize();
        }
        /// <summary>
        /// NoInlining and NoOptimization keep the JIT from inlining or optimizing this loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Group, Max and Min go through their setters and the bonus pairs go straight to the
            // fields. Both forms end in the same backing field.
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
