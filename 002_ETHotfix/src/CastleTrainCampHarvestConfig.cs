/*
 * Describes one row that ties a train id and a child id to a passing score and a fruit amount,
 * loaded lazily from its columns. Each getter calls Initialize, which reads the two ids with
 * QueryInt and the two amounts with QueryFix64. It then defers to the base Initialize.
 */
using System;
using ETModel;
using UInt64 = System.UInt64;
using StringBuilder = System.Text.StringBuilder;
namespace ETHotfix
{
    // 这是一个GM录入表
    public class CastleTrainCampHarvestConfig : ETModel.IConfig
    {

        protected global::System.Int32 m_TrainId; // [headerdesc=火车id]
        /// <summary>
        /// 火车id
        /// </summary>
        public global::System.Int32 TrainId
        {
            get
            {
                Initialize();
                return m_TrainId;
            }
            protected set
            {
                m_TrainId = value;
            }
        }

        /// <summary>
        /// Backing field filled from the "ChlidId" column. The field name and the column key are
        /// the same string, so the two must change together.
        /// </summary>
        protected global::System.Int32 m_ChlidId; // [headerdesc=孩子id, ,]
        /// <summary>
        /// 孩子id, , 
        /// </summary>
        public global::System.Int32 ChlidId
        {
            get
            {
                Initialize();
                return m_ChlidId;
            }
            protected set
            {
                m_ChlidId = value;
            }
        }

        /// <summary>
        /// Score is a Fix64 rather than an int, so it is read with QueryFix64.
        /// </summary>
        protected global::Fix64 m_Score; // [headerdesc=孩子通过得分]
        /// <summary>
        /// 孩子通过得分
        /// </summary>
        public global::Fix64 Score
        {
            get
            {
                Initialize();
                return m_Score;
            }
            protected set
            {
                m_Score = value;
            }
        }

        /// <summary>
        /// Fruit amount, also a Fix64, stays at its default until the first getter call loads the
        /// row.
        /// </summary>
        protected global::Fix64 m_Fruit; // [headerdesc=可收获的果实数量]
        /// <summary>
        /// 可收获的果实数量
        /// </summary>
        public global::Fix64 Fruit
        {
            get
            {
                Initialize();
                return m_Fruit;
            }
            protected set
            {
                m_Fruit = value;
            }
        }

        public CastleTrainCampHarvestConfig()
        {
            // Rows of this table carry no bonus, unlike the rank tables in this set, which set the
            // flag to true.
            m_HasBonus = false;
        }
        public override bool Initialize()
        {
            // Skips the reload once m_Initialized is true and returns false in that case.
            if (m_Initialized) { return false; }
            // Auto-generated
            InitializeGeneratedFields();            
            return base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // All four values are written straight to the backing fields. The ids come through
            // QueryInt and the amounts through QueryFix64.
            m_TrainId = QueryInt("TrainId"); 
            m_ChlidId = QueryInt("ChlidId"); 
            m_Score = QueryFix64("Score"); 
            m_Fruit = QueryFix64("Fruit"); 

        }


    }
}
