/*
 * Pairs a config category with its row type for a rank-bonus table. The table has a rank range and
 * three bonus item pairs but no group column. The category reports the row type and the resource
 * to load, and on EndInit it publishes itself through the static Instance after the base finishes.
 * Each row fills its fields lazily on its first property read: Initialize reads the eight columns
 * with QueryInt, then hands over to the base Initialize.
 */
using System;
using ETModel;
using UInt64 = System.UInt64;
using StringBuilder = System.Text.StringBuilder;
namespace ETHotfix
{
    // 这是一个GM录入表
    [ConfigAttribute(-1073741568)]
    public class CastleTrainCampRankConfigCategory : RankBonusConfigCategory
    {
        /// <summary>
        /// Assigned only in EndInit, so it stays null until this category has finished loading.
        /// Code that reads it earlier must expect null.
        /// </summary>
        public static CastleTrainCampRankConfigCategory Instance;

        /// <summary>
        /// Reports CastleTrainCampRankConfig as the row type this category belongs with.
        /// </summary>
        public override Type ConfigType
        {
            get
            {
                return typeof(CastleTrainCampRankConfig);
            }
        }
        /// <summary>
        /// Resource name the table is read from. Unlike the theme gift tables, it has no folder
        /// prefix.
        /// </summary>
        public override string ConfigFile
        {
	        get
	        {
		        return "CastleTrainCampRankConfig";
	        }
        }
        
        /// <summary>
        /// Runs base.EndInit first, so Instance is only published after the base end-of-load work.
        /// Swapping the two lines would expose the category before that work is done.
        /// </summary>
        public override void EndInit()
        {
        	base.EndInit();
            Instance = this;
        }
    }
    // 这是一个GM录入表
    public class CastleTrainCampRankConfig : RankBonusConfig

    {
        /// <summary>
        /// Upper end of the rank range, read from the "Max" column.
        /// </summary>
        protected global::System.Int32 m_Max; // [headerdesc=排行最大值]
        /// <summary>
        /// 排行最大值
        /// </summary>
        public override global::System.Int32 Max
        {
            get
            {
                // Loads the whole row on first access. Later reads, once the flag is set, return
                // the stored field directly.
                Initialize();
                return m_Max;
            }
            protected set
            {
                m_Max = value;
            }
        }

        /// <summary>
        /// Lower end of the rank range. No check ties it to Max.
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
        /// First bonus item id. Three id/count pairs are declared here rather than as overrides.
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
        /// Quantity for BonusId1. It is stored as read, so a 0 in the column becomes 0 here.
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
        /// Every row of this table is flagged as carrying a bonus.
        /// </summary>
        public CastleTrainCampRankConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false at once if m_Initialized is already true. Otherwise it copies every column
        /// into its field and returns whatever the base Initialize returns.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized) { return false; }
            // Auto-generated
            InitializeGeneratedFields();            
            // Field values are in place before the base step runs.
            return base.Initialize();
        }
        /// <summary>
        /// Keeps the JIT from inlining or optimizing the column reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Max and Min are written through their overriding setters, and the bonus pairs go
            // straight to their fields. The setters do not call Initialize, so nothing recurses.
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
