/*
 * Binds the theme rank-power table to its row type ThemeRankPowerConfig and to the file
 * Theme/ThemeRankPowerConfig, using RankBonusConfigCategory as the category base. After
 * base.EndInit returns, the category publishes itself through the static Instance. Each row
 * carries a Min and a Max column plus six pairs of item id and item count. Reading any of those
 * fourteen properties calls Initialize. Its first effective run copies every column through
 * QueryInt in one pass and then calls the base Initialize; until then every value is zero.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// Unlike the single-flag theme tables, the attribute combines the HOTFIX, LUA and API flags
    /// with a bitwise OR before casting to ushort, so all three are set in one value.
    /// </summary>
    [ETModel.ConfigAttribute((ushort)(ETModel.ConfigAddType.HOTFIX | ETModel.ConfigAddType.LUA | ETModel.ConfigAddType.API))]
    public class ThemeRankPowerConfigCategory: RankBonusConfigCategory
    {
        /// <summary>
        /// Null until EndInit finishes. Whichever instance completes EndInit last is the one
        /// stored.
        /// </summary>
        public static ThemeRankPowerConfigCategory Instance;
        public override Type ConfigType
        {
            get
            {
                return typeof (ThemeRankPowerConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeRankPowerConfig";
            }
        }

        public override void EndInit()
        {
            // Instance is assigned only after base.EndInit returns, so an exception there leaves
            // the previous value in place.
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Max and Min override RankBonusConfig members, and the twelve bonus properties are declared
    /// here as numbered pairs. Pair N is read from the columns BonusIdN and BonusNumN.
    /// </summary>
    public class ThemeRankPowerConfig: RankBonusConfig
    {
        //最大排名
        protected int m_Max = 0;
        //最小排名
        protected int m_Min = 0;
        //道具1Id
        protected int m_BonusId1 = 0;
        //道具1数量
        protected int m_BonusNum1 = 0;
        //道具2Id
        protected int m_BonusId2 = 0;
        //道具2数量
        protected int m_BonusNum2 = 0;
        //道具3Id
        protected int m_BonusId3 = 0;
        //道具3数量
        protected int m_BonusNum3 = 0;
        //道具4Id
        protected int m_BonusId4 = 0;
        //道具4数量
        protected int m_BonusNum4 = 0;
        //道具5Id
        protected int m_BonusId5 = 0;
        //道具5数量
        protected int m_BonusNum5 = 0;
        //道具6Id
        protected int m_BonusId6 = 0;
        //道具6数量
        protected int m_BonusNum6 = 0;
        
        /// <summary>
        /// 最大排名
        /// </summary>
        public override int Max
        {
            get
            {
                this.Initialize();
                return this.m_Max;
            }
            
            // Setters are protected and do not call Initialize. They only change the field, which
            // is what lets the load step use them.
            protected set
            {
                this.m_Max = value;
            }
        }
        
        /// <summary>
        /// 最小排名
        /// </summary>
        public override int Min
        {
            get
            {
                this.Initialize();
                return this.m_Min;
            }
            
            protected set
            {
                this.m_Min = value;
            }
        }
        
        /// <summary>
        /// 道具1Id
        /// </summary>
        public int BonusId1
        {
            get
            {
                // Each bonus getter triggers the full load. For example, the first read of
                // BonusNum4 fills all fourteen fields at once, not just that one.
                this.Initialize();
                return this.m_BonusId1;
            }
            
            protected set
            {
                this.m_BonusId1 = value;
            }
        }
        
        /// <summary>
        /// 道具1数量
        /// </summary>
        public int BonusNum1
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum1;
            }
            
            protected set
            {
                this.m_BonusNum1 = value;
            }
        }
        
        /// <summary>
        /// 道具2Id
        /// </summary>
        public int BonusId2
        {
            get
            {
                this.Initialize();
                return this.m_BonusId2;
            }
            
            protected set
            {
                this.m_BonusId2 = value;
            }
        }
        
        /// <summary>
        /// 道具2数量
        /// </summary>
        public int BonusNum2
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum2;
            }
            
            protected set
            {
                this.m_BonusNum2 = value;
            }
        }
        
        /// <summary>
        /// 道具3Id
        /// </summary>
        public int BonusId3
        {
            get
            {
                this.Initialize();
                return this.m_BonusId3;
            }
            
            protected set
            {
                this.m_BonusId3 = value;
            }
        }
        
        /// <summary>
        /// 道具3数量
        /// </summary>
        public int BonusNum3
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum3;
            }
            
            protected set
            {
                this.m_BonusNum3 = value;
            }
        }
        
        /// <summary>
        /// 道具4Id
        /// </summary>
        public int BonusId4
        {
            get
            {
                this.Initialize();
                return this.m_BonusId4;
            }
            
            protected set
            {
                this.m_BonusId4 = value;
            }
        }
        
        /// <summary>
        /// 道具4数量
        /// </summary>
        public int BonusNum4
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum4;
            }
            
            protected set
            {
                this.m_BonusNum4 = value;
            }
        }
        
        /// <summary>
        /// 道具5Id
        /// </summary>
        public int BonusId5
        {
            get
            {
                this.Initialize();
                return this.m_BonusId5;
            }
            
            protected set
            {
                this.m_BonusId5 = value;
            }
        }
        
        /// <summary>
        /// 道具5数量
        /// </summary>
        public int BonusNum5
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum5;
            }
            
            protected set
            {
                this.m_BonusNum5 = value;
            }
        }
        
        /// <summary>
        /// 道具6Id
        /// </summary>
        public int BonusId6
        {
            get
            {
                this.Initialize();
                return this.m_BonusId6;
            }
            
            protected set
            {
                this.m_BonusId6 = value;
            }
        }
        
        /// <summary>
        /// 道具6数量
        /// </summary>
        public int BonusNum6
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum6;
            }
            
            protected set
            {
                this.m_BonusNum6 = value;
            }
        }

        public ThemeRankPowerConfig()
        {
            // Unlike the theme tables, the constructor sets the inherited m_HasBonus flag to true
            // for every rank-power row.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // m_Initialized is only read in this class, so repeat calls skip the reload only if
            // the base Initialize sets it. A false return means nothing was loaded.
            if (m_Initialized) return false;

            // The columns are filled before the base step runs, so the fields already hold loaded
            // data when it executes.
            InitializeGeneratedFields();

            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Max and Min go through their setters, and the bonus columns are written straight to
            // fields. No getter is used, since a getter would re-enter Initialize before the flag
            // is set and recurse.
            this.Max = this.QueryInt("Max");
            this.Min = this.QueryInt("Min");
            // Each key must match its field's pair number. For example, reading BonusNum1 into
            // m_BonusId1 would exchange an item id with its count and raise no error here.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
            this.m_BonusId4 = this.QueryInt("BonusId4");
            this.m_BonusNum4 = this.QueryInt("BonusNum4");
            this.m_BonusId5 = this.QueryInt("BonusId5");
            this.m_BonusNum5 = this.QueryInt("BonusNum5");
            this.m_BonusId6 = this.QueryInt("BonusId6");
            this.m_BonusNum6 = this.QueryInt("BonusNum6");
        }
    }
}
