/*
 * Defines the shop category that loads RaceDrawShopConfig records from Shop/RaceDrawShopConfig,
 * and the record type that extends PlayShopConfig. Five properties override PlayShopConfig
 * members, so code holding the base type reads this record's limit, sale count, quality and cost
 * values; the bonus columns and LayoutWeight are new members. All nine columns load together on
 * the first property access, after which Initialize defers to the base.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server | AppType.Client | AppType.GM)]
    public class RaceDrawShopConfigCategory : PlayShopConfigCategory
    {
        /// <summary>
        /// Assigned in this class only by EndInit; it is null before the first load and replaced by
        /// each later one.
        /// </summary>
        public static RaceDrawShopConfigCategory Instance;
        public override Type ConfigType { get { return typeof(RaceDrawShopConfig); } }
        public override string ConfigFile { get { return "Shop/RaceDrawShopConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class RaceDrawShopConfig : PlayShopConfig
    {
        protected int m_Limit;
        protected int m_SaleCount;
        protected int m_Quality;
        protected int m_CostItem;
        protected int m_CostCount;
        protected ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected int m_LayoutWeight;

        #region Base Fields
        public override int Limit { get { Initialize(); return m_Limit; } protected set => m_Limit = value; }
        public override int SaleCount { get { Initialize(); return m_SaleCount; } protected set => m_SaleCount = value; }
        public override int Quality { get { Initialize(); return m_Quality; } protected set => m_Quality = value; }
        public override int CostItem { get { Initialize(); return m_CostItem; } protected set => m_CostItem = value; }
        public override int CostCount { get { Initialize(); return m_CostCount; } protected set => m_CostCount = value; }
        public ItemType BonusType1 { get { Initialize(); return m_BonusType1; } protected set => m_BonusType1 = value; }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set => m_BonusNum1 = value; }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set => m_BonusId1 = value; }
        public int LayoutWeight { get { Initialize(); return m_LayoutWeight; } protected set => m_LayoutWeight = value; }
        #endregion
        #region Constructors
        // NOTE: Constructors
        public RaceDrawShopConfig()
        {
            // Set true in the constructor, before any lazy load, alongside the BonusType1,
            // BonusNum1 and BonusId1 columns this record reads.
            m_HasBonus = true;
        }
        public override bool Initialize()
        {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();

            return base.Initialize();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Overridden properties are assigned through their setters, which write only the
            // backing field, while the new members are assigned straight to their fields; both end
            // in the same storage.
            Limit = QueryInt("Limit");
            SaleCount = QueryInt("SaleCount");
            Quality = QueryInt("Quality");
            CostItem = QueryInt("CostItem");
            CostCount = QueryInt("CostCount");
            m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_LayoutWeight = QueryInt("LayoutWeight");
        }
    }
}
