/*
 * Defines the shop category that loads PartShopConfig records from Shop/PartShopConfig, and the
 * record type built on PlayShopConfig. Any getter on a record calls Initialize, which reads all
 * nine columns through the inherited Query helpers and then defers to the base Initialize. Five of
 * the properties override PlayShopConfig members, so code holding the base type gets this record's
 * limit, sale count, quality and cost values.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server |AppType.Client| AppType.GM)]
    public class PartShopConfigCategory : PlayShopConfigCategory
    {
        /// <summary>
        /// Null until EndInit runs here; each later EndInit replaces it, so the most recently
        /// loaded category is the one exposed.
        /// </summary>
        public static PartShopConfigCategory Instance;
        public override Type ConfigType { get { return typeof(PartShopConfig); } }
        public override string ConfigFile { get { return "Shop/PartShopConfig"; } }
        public override void EndInit()
        {
            // The base load completes before Instance is assigned, so a category is exposed only
            // after its base EndInit returns; if that throws, the previous Instance stays in
            // place.
            base.EndInit();
            Instance = this;
        }
    }
    public class PartShopConfig : PlayShopConfig
    {
        protected int m_Limit;
        protected int m_SaleCount;
        protected int m_Quality;
        protected int m_CostItem;
        protected int m_CostCount;
        protected ItemType m_BonusType1;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_Seed1;

        #region Base Fields
        public override int Limit { get { Initialize(); return m_Limit; } protected set => m_Limit = value; }
        public override int SaleCount { get { Initialize(); return m_SaleCount; } protected set => m_SaleCount = value; }
        public override int Quality { get { Initialize(); return m_Quality; } protected set => m_Quality = value; }
        public override int CostItem { get { Initialize(); return m_CostItem; } protected set => m_CostItem = value; }
        public override int CostCount { get { Initialize(); return m_CostCount; } protected set => m_CostCount = value; }
        public ItemType BonusType1 { get { Initialize(); return m_BonusType1; } protected set => m_BonusType1 = value; }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set => m_BonusId1 = value; }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set => m_BonusNum1 = value; }
        public int Seed1 { get { Initialize(); return m_Seed1; } protected set => m_Seed1 = value; }
        #endregion
        #region Constructors
        // NOTE: Constructors
        public PartShopConfig()
        {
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
            // The overriding setters only write the backing fields and never call Initialize, so
            // assigning through them here does not re-enter initialization.
            Limit = QueryInt("Limit");
            SaleCount = QueryInt("SaleCount");
            Quality = QueryInt("Quality");
            CostItem = QueryInt("CostItem");
            CostCount = QueryInt("CostCount");
            m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_Seed1 = QueryInt("Seed1");
        }
    }
}
