/*
 * Loads RaceTowerScheduleConfig records from the RaceTowerScheduleConfig file and exposes the
 * category through a static Instance after base EndInit. Each record has an int NeedValue and two
 * bonus slots, each a type, count and id triple; the seven values load together on the first
 * property read via Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server | AppType.Client | AppType.GM)]
    public class RaceTowerScheduleConfigCategory : ACategory<RaceTowerScheduleConfig>
    {
        public static RaceTowerScheduleConfigCategory Instance;
        public override Type ConfigType { get { return typeof(RaceTowerScheduleConfig); } }
        public override string ConfigFile { get { return "RaceTowerScheduleConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class RaceTowerScheduleConfig : IConfig
    {
        protected int m_NeedValue;
        /// <summary>
        /// Slot 1 and slot 2 use the same three-column layout, with the type read as an ItemType
        /// and the count and id as plain ints.
        /// </summary>
        protected ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected ItemType m_BonusType2;
        protected int m_BonusNum2;
        protected int m_BonusId2;

        #region Base Fields
        public int NeedValue { get { Initialize(); return m_NeedValue; } protected set => m_NeedValue = value; }
        public ItemType BonusType1 { get { Initialize(); return m_BonusType1; } protected set => m_BonusType1 = value; }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set => m_BonusNum1 = value; }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set => m_BonusId1 = value; }
        public ItemType BonusType2 { get { Initialize(); return m_BonusType2; } protected set => m_BonusType2 = value; }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set => m_BonusNum2 = value; }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set => m_BonusId2 = value; }
        #endregion

        #region Constructors
        // NOTE: Constructors
        public RaceTowerScheduleConfig()
        {
            // Set in the constructor, so the bonus flag is already true before any column is read.
            m_HasBonus = true;
        }
        public override bool Initialize()
        {
            // A call after initialization returns false and leaves every field as first loaded.
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();

            return base.Initialize();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_NeedValue = QueryInt("NeedValue");
            // QueryEnum<ItemType> reads the two BonusType columns, while the other five columns go
            // through QueryInt.
            m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusType2 = QueryEnum<ItemType>("BonusType2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId2 = QueryInt("BonusId2");
        }
    }
}
